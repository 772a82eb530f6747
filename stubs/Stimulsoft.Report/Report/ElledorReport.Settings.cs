// Stand-in for the report engine: the report's settings that the designer's report setup edits.
namespace Stimulsoft.Report
{
    public partial class ElledorReport
    {
        #region Properties
        /// <summary>
        /// Gets or sets how many copies of each page are printed together.
        /// </summary>
        public int Collate { get; set; } = 1;

        /// <summary>
        /// Gets or sets the page before which the rendering stops (0: none).
        /// </summary>
        public int StopBeforePage { get; set; }

        public bool AutoLocalizeReportOnRun { get; set; }

        /// <summary>
        /// Gets or sets whether null values of the data are read as the default values of their types.
        /// </summary>
        public bool ConvertNulls { get; set; } = true;

        public bool CacheAllData { get; set; }

        /// <summary>
        /// Gets or sets whether the viewer asks the user for the report's parameters before rendering.
        /// </summary>
        public bool RequestParameters { get; set; }

        public ElledorOrientation ParametersOrientation { get; set; }

        public ElledorNumberOfPass NumberOfPass { get; set; }

        public ElledorReportCacheMode ReportCacheMode { get; set; }
        #endregion
    }

    /// <summary>
    /// The direction in which the viewer lays out the report's parameters.
    /// </summary>
    public enum ElledorOrientation
    {
        Horizontal,
        Vertical
    }

    public enum ElledorNumberOfPass
    {
        SinglePass,
        DoublePass
    }

    public enum ElledorReportCacheMode
    {
        Off,
        On,
        Auto
    }
}
