using Stimulsoft.Report.Chart;

namespace Stimulsoft.Report.Viewer.RT
{
    /// <summary>
    /// What a click on a chart gave: a hyperlink to open and the point of a series it hit.
    /// </summary>
    internal sealed class ElledorChartInteractionResult
    {
        #region Properties
        public string HyperlinkString { get; set; }

        /// <summary>
        /// The series point that the click hit, alongside any hyperlink from the same click.
        /// </summary>
        public ElledorSeriesInteractionData InteractionData { get; set; }
        #endregion
    }
}
