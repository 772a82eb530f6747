/*
 * Factory that maps the Legend object id to a new ElledorLegendProperty for the given grid and
 * selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorLegendPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorLegendProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorLegendPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Legend;
        }
        #endregion
    }
}
