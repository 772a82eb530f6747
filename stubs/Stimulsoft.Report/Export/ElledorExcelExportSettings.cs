// Stand-in for the report engine: the settings of the Excel export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorExcelExportSettings : ElledorExportSettings
    {
    }
}
