// Stand-in for the report engine: the settings of the DBF export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorDbfExportSettings : ElledorExportSettings
    {
    }
}
