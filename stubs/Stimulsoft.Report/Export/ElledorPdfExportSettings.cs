// Stand-in for the report engine: the settings of the PDF export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorPdfExportSettings : ElledorExportSettings
    {
    }
}
