// Stand-in for the report engine: the settings of the Excel 2007 export, those of the Excel export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorExcel2007ExportSettings : ElledorExcelExportSettings
    {
    }
}
