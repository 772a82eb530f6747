// Stand-in for the report engine: the settings of the Excel XML export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorExcelXmlExportSettings : ElledorExportSettings
    {
    }
}
