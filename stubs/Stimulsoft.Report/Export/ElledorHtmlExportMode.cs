// Stand-in for the report engine: how the HTML export lays the components out.
namespace Stimulsoft.Report.Export
{
    public enum ElledorHtmlExportMode
    {
        Span,
        Div,
        Table
    }
}
