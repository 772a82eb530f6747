/*
 * Factory that maps the ChartTitle object id to a new ElledorChartTitleProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorChartTitlePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorChartTitleProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorChartTitlePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ChartTitle;
        }
        #endregion
    }
}
