/*
 * Factory that maps the ChartFilters object id to a new ElledorChartFilterProperty for the given
 * grid and selection.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorChartFiltersPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorChartFilterProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorChartFiltersPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ChartFilters;
        }
        #endregion
    }
}
