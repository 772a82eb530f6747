/*
 * Factory that maps the LineMarker object id to a new ElledorLineMarkerProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorLineMarkerPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorLineMarkerProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorLineMarkerPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.LineMarker;
        }
        #endregion
    }
}
