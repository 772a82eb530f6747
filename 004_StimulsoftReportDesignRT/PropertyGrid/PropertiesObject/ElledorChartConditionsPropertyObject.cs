/*
 * Factory that maps the ChartConditions object id to a new ElledorChartConditionsProperty for the
 * given grid and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorChartConditionsPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorChartConditionsProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorChartConditionsPropertyObject()
        {
            // ObjectId is the only state this class sets, and GetProperty does not use it.
            this.ObjectId = ElledorPropertyObjectId.ChartConditions;
        }
        #endregion
    }
}
