/*
 * Factory that maps the ShapeType object id to a new ElledorShapeTypeProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorShapeTypePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorShapeTypeProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorShapeTypePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ShapeType;
        }
        #endregion
    }
}
