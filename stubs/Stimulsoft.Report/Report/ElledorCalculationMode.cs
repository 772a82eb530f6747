// Stand-in for the report engine: how a report computes its expressions.
namespace Stimulsoft.Report
{
    public enum ElledorCalculationMode
    {
        Compilation,
        Interpretation
    }
}
