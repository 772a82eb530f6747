// Stand-in for the report engine: the settings of the text export that the viewer's setup page sets.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorTxtExportSettings
    {
        #region Properties
        public Windows.Storage.Streams.UnicodeEncoding Encoding { get; set; }

        public bool DrawBorder { get; set; }

        public ElledorTxtBorderType BorderType { get; set; }

        public bool KillSpaceLines { get; set; }

        public bool PutFeedPageCode { get; set; }

        public bool CutLongLines { get; set; }

        /// <summary>
        /// Gets or sets the horizontal zoom of the text; 1 is its size.
        /// </summary>
        public float ZoomX { get; set; } = 1;

        public float ZoomY { get; set; } = 1;
        #endregion
    }
}
