/*
 * Factory that maps the ChartStyle object id to a new ElledorChartStyleProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorChartStylePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorChartStyleProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorChartStylePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ChartStyle;
        }
        #endregion
    }
}
