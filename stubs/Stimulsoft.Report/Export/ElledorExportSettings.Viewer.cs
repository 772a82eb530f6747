// Stand-in for the report engine: the settings that every export takes.
namespace Stimulsoft.Report.Export
{
    public abstract partial class ElledorExportSettings
    {
        #region Properties
        /// <summary>
        /// Gets or sets the rendered pages to export; all of them by default.
        /// </summary>
        public ElledorPagesRange PageRange { get; set; } = new ElledorPagesRange();

        /// <summary>
        /// Gets or sets whether the file opens once written; the stand-in does not open it.
        /// </summary>
        public bool OpenAfterExport { get; set; }
        #endregion
    }
}
