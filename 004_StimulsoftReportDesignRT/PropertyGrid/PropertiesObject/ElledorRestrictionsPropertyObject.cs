/*
 * Factory that maps the Restrictions object id to a new ElledorRestrictionsProperty for the given
 * grid and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorRestrictionsPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorRestrictionsProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorRestrictionsPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Restrictions;
        }
        #endregion
    }
}
