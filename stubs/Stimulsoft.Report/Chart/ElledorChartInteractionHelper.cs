// Stand-in for the report engine: finds the part of a drawn chart under the pointer. The stand-in draws no chart,
// so no part is ever under the pointer.
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Chart
{
    public static class ElledorChartInteractionHelper
    {
        #region Methods
        /// <summary>
        /// Returns the part of a chart, drawn in a rectangle, under a point; null (the stand-in draws no chart).
        /// </summary>
        public static IElledorGeomInteraction GetInteraction(ElledorChart chart, RectangleD rect, float x, float y, out ElledorCellGeom cell)
        {
            cell = null;
            return null;
        }

        /// <summary>
        /// Forgets the drawn parts of the charts, so that they are found again; the stand-in keeps none.
        /// </summary>
        public static void ResetChartGeomCache()
        {
        }
        #endregion
    }
}
