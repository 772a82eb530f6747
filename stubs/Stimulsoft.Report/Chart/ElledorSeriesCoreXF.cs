// Stand-in for the report engine: the core of a series (it takes a style's colour; nothing is drawn).
using Stimulsoft.Base.Drawing;
using Windows.UI;

namespace Stimulsoft.Report.Chart
{
    public class ElledorSeriesCoreXF
    {
        #region Properties
        public ElledorSeries Series { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Applies a style to the series: it is filled with the given colour of the style.
        /// </summary>
        public void ApplyStyle(ElledorChartStyle style, Color color)
        {
            // This stub ignores the style and only fills the series with the colour, unlike the
            // engine's core, which applies the style itself.
            this.Series.Brush = new ElledorSolidBrush(color);
        }
        #endregion

        #region Constructor
        public ElledorSeriesCoreXF(ElledorSeries series)
        {
            this.Series = series;
        }
        #endregion
    }
}
