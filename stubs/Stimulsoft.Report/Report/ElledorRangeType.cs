// Stand-in for the report engine: which rendered pages an export or a print takes.
namespace Stimulsoft.Report
{
    public enum ElledorRangeType
    {
        All,
        CurrentPage,
        Pages
    }
}
