/*
 * Factory that maps the Strips object id to a new ElledorStripsProperty for the given grid and
 * selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorStripsPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorStripsProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorStripsPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Strips;
        }
        #endregion
    }
}
