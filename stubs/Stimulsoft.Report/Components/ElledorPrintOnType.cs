// Stand-in for the report engine: the pages of the rendered report that a component is printed on.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The pages that a component is printed on.
    /// </summary>
    public enum ElledorPrintOnType
    {
        AllPages,
        ExceptFirstPage,
        ExceptLastPage,
        ExceptFirstAndLastPage,
        OnlyFirstPage,
        OnlyLastPage,
        OnlyFirstAndLastPage
    }
}
