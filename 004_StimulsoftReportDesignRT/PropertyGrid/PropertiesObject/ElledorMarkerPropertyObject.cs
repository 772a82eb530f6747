/*
 * Factory that maps the Marker object id to a new ElledorMarkerProperty for the given grid and
 * selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorMarkerPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorMarkerProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorMarkerPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Marker;
        }
        #endregion
    }
}
