// Stand-in for the report engine: the watermark's settings that the designer's page setup edits.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorWatermark
    {
        #region Properties
        public bool Enabled { get; set; } = true;

        public bool RightToLeft { get; set; }

        /// <summary>
        /// Gets or sets whether the text is drawn behind the page's components.
        /// </summary>
        public bool ShowBehind { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the image is drawn behind the page's components.
        /// </summary>
        public bool ShowImageBehind { get; set; } = true;

        /// <summary>
        /// Gets or sets whether a stretched image keeps its proportions.
        /// </summary>
        public bool AspectRatio { get; set; }

        public bool ImageTiling { get; set; }

        /// <summary>
        /// Gets or sets the factor the image is scaled by.
        /// </summary>
        public double ImageMultipleFactor { get; set; } = 1;
        #endregion
    }
}
