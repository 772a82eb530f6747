// Stand-in for the report engine: the settings of the text export.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorTxtExportSettings : ElledorExportSettings
    {
    }
}
