/*
 * Factory that maps the ShiftMode object id to a new ElledorShiftModeProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorShiftModePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorShiftModeProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorShiftModePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ShiftMode;
        }
        #endregion
    }
}
