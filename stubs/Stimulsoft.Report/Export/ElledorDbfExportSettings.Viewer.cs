// Stand-in for the report engine: the settings of the DBF export that the viewer's setup page sets.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorDbfExportSettings
    {
        #region Properties
        public ElledorDbfCodePages CodePage { get; set; }
        #endregion
    }
}
