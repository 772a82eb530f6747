/*
 * Factory that maps the Container object id to a new ElledorContainerProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorContainerPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorContainerProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorContainerPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Container;
        }
        #endregion
    }
}
