// Stand-in for the report engine: the quality of the HTML export's images.
namespace Stimulsoft.Report.Export
{
    public enum ElledorHtmlExportQuality
    {
        Low,
        High
    }
}
