/*
 * Creates the simple image property editor for the selected objects under the SimpleImage object
 * id; only the grid and the objects are passed on, with no property name or update flags.
 */
#region Usings
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;
#endregion
namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorSimpleImagePropertyObject : ElledorPropertyObject
    {
        #region ElledorPropertyObject override
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorSimpleImageProperty(progGrid, objs);
        }
        #endregion

        public ElledorSimpleImagePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.SimpleImage;
        }
    }
}
