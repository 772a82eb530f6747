// Stand-in for the report engine: the settings of the PowerPoint 2007 export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorPpt2007ExportSettings : ElledorExportSettings
    {
    }
}
