// Stand-in for the report engine: how a variable's value is given.
namespace Stimulsoft.Report.Dictionary
{
    public enum ElledorVariableInitBy
    {
        Value,
        Expression
    }
}
