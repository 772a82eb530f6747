/*
 * Creates the Type property editor for the selected objects under the Type object id, passing only
 * the grid and the objects, with no property name or flags.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorTypePropertyObject : ElledorPropertyObject
    {
        #region ElledorPropertyObject override
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorTypeProperty(progGrid, objs);
        }
        #endregion

        public ElledorTypePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Type;
        }
    }
}
