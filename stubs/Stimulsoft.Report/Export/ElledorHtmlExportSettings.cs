// Stand-in for the report engine: the settings of the HTML export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorHtmlExportSettings : ElledorExportSettings
    {
    }
}
