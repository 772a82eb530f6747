// Stand-in for the report engine: the settings of the CSV export that the viewer's setup page sets.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorCsvExportSettings
    {
        #region Properties
        public string Separator { get; set; } = ";";

        public bool SkipColumnHeaders { get; set; }
        #endregion
    }
}
