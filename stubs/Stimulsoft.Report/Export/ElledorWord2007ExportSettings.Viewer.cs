// Stand-in for the report engine: the settings of the Word 2007 export that the viewer's setup page sets.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorWord2007ExportSettings
    {
        #region Properties
        public float ImageResolution { get; set; } = 100;

        /// <summary>
        /// Gets or sets the quality of the images, from 0 to 1.
        /// </summary>
        public float ImageQuality { get; set; } = 0.75f;

        public bool UsePageHeadersAndFooters { get; set; }

        public bool RemoveEmptySpaceAtBottom { get; set; }
        #endregion
    }
}
