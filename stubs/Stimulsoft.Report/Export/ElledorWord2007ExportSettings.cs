// Stand-in for the report engine: the settings of the Word 2007 export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorWord2007ExportSettings : ElledorExportSettings
    {
    }
}
