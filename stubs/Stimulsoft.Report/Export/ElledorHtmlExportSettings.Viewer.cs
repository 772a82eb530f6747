// Stand-in for the report engine: the settings of the HTML export that the viewer's setup page sets.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorHtmlExportSettings
    {
        #region Properties
        /// <summary>
        /// Gets or sets the zoom of the pages; 1 is their size.
        /// </summary>
        public double Zoom { get; set; } = 1;

        public System.Drawing.Imaging.ImageFormat ImageFormat { get; set; }

        public ElledorHtmlExportMode ExportMode { get; set; }

        public ElledorHtmlExportQuality ExportQuality { get; set; }

        public bool AddPageBreaks { get; set; }
        #endregion
    }
}
