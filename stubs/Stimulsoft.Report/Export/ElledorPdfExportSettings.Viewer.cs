// Stand-in for the report engine: the settings of the PDF export that the viewer's setup page sets.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorPdfExportSettings
    {
        #region Properties
        /// <summary>
        /// Gets or sets the quality of the images, from 0 to 1.
        /// </summary>
        public float ImageQuality { get; set; } = 1;

        public bool StandardPdfFonts { get; set; }

        public bool Compressed { get; set; } = true;
        #endregion
    }
}
