// Stand-in for the report engine: the settings of the CSV export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorCsvExportSettings : ElledorExportSettings
    {
    }
}
