// Stand-in for the report engine: the settings of an export.
namespace Stimulsoft.Report.Export
{
    /// <summary>
    /// The settings of an export.
    /// </summary>
    public abstract partial class ElledorExportSettings
    {
    }
}
