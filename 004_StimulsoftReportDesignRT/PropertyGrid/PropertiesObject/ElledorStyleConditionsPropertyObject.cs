/*
 * Creates the style conditions property editor for the selected objects under the StyleConditions
 * object id; the editor gets only the grid and the objects, with no property name or flags.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorStyleConditionsPropertyObject : ElledorPropertyObject
    {
        #region ElledorPropertyObject override
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorStyleConditionsProperty(progGrid, objs);
        }
        #endregion

        public ElledorStyleConditionsPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.StyleConditions;
        }
    }
}
