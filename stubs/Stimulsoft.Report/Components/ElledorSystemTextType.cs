// Stand-in for the report engine: the kinds of text that the system text editor makes.
namespace Stimulsoft.Report.Components
{
    public enum ElledorSystemTextType
    {
        None,
        Expression,
        DataColumn,
        SystemVariables,
        Totals
    }
}
