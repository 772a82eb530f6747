// Stand-in for the report engine: a drawn part of a chart and its place.
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// A drawn part of a chart, placed relative to the chart.
    /// </summary>
    public class ElledorCellGeom
    {
        #region Properties
        public RectangleD ClientRectangle { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Draws the part in a context; the stand-in draws nothing.
        /// </summary>
        public virtual void DrawGeom(ElledorContext context)
        {
        }

        /// <summary>
        /// Returns the place of a part of this cell, relative to the chart.
        /// </summary>
        public RectangleD GetRect(ElledorCellGeom geom)
        {
            var rect = geom.ClientRectangle;
            return new RectangleD(this.ClientRectangle.X + rect.X, this.ClientRectangle.Y + rect.Y, rect.Width, rect.Height);
        }
        #endregion
    }
}
