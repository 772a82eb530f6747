// Stand-in for the report engine: the core of a chart (it applies styles; no chart engine, nothing is drawn).
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Chart
{
    public class ElledorChartCoreXF
    {
        #region Properties
        public ElledorChart Chart { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Lays the chart out in a rectangle and returns its geometry, to be drawn in the context (the stand-in's
        /// geometry is the rectangle, with nothing in it).
        /// </summary>
        public ElledorCellGeom Render(ElledorContext context, System.Drawing.RectangleF rect, bool useMargins)
        {
            return new ElledorCellGeom { ClientRectangle = new RectangleD(rect.X, rect.Y, rect.Width, rect.Height) };
        }

        /// <summary>
        /// Applies a style to the chart: each series takes its colour from the style.
        /// </summary>
        public void ApplyStyle(ElledorChartStyle style)
        {
            foreach (ElledorSeries series in this.Chart.Series)
                series.Core.ApplyStyle(style, style.Core.GetColorBySeries(series));
        }
        #endregion

        #region Constructor
        public ElledorChartCoreXF(ElledorChart chart)
        {
            this.Chart = chart;
        }
        #endregion
    }
}
