// Stand-in for the report engine: the point of a series that a click hit.
namespace Stimulsoft.Report.Chart
{
    public class ElledorSeriesInteractionData
    {
        #region Properties
        public IElledorSeries Series { get; set; }

        /// <summary>
        /// Gets or sets whether the click hit an element (a point) of the series, not the series as a whole.
        /// </summary>
        public bool IsElements { get; set; }

        public object Argument { get; set; }

        public object Value { get; set; }

        public int PointIndex { get; set; }

        public object Tag { get; set; }

        public string Hyperlink { get; set; }

        public string Tooltip { get; set; }
        #endregion
    }
}
