/*
 * Factory that maps the ChartTable object id to a new ElledorChartTableProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorChartTablePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorChartTableProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorChartTablePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ChartTable;
        }
        #endregion
    }
}
