/*
 * Ties the BusinessObject property id to its row in the property grid: the constructor sets the
 * id, and GetProperty builds the row.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorBusinessObjectPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Each call makes a new row, bound to the grid and the selected objects passed in.
            return new ElledorBusinessObjectProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorBusinessObjectPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.BusinessObject;
        }
        #endregion
    }
}
