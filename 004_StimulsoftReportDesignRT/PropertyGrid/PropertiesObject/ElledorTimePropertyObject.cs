/*
 * Creates a time property editor for the selected objects and passes it the property name given to
 * the constructor; unlike the fixed-id factories, the caller supplies the object id.
 */
#region Usings
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;
#endregion
namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorTimePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorTimeProperty(progGrid, objs, this.propertyName);
        }

        public ElledorTimePropertyObject(ElledorPropertyObjectId objectId, string propertyName)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
        }
    }
}
