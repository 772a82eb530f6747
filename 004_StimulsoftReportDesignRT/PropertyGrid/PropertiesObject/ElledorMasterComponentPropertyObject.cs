/*
 * Factory that maps the MasterComponent object id to a new ElledorMasterComponentProperty for the
 * given grid and selection.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorMasterComponentPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorMasterComponentProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorMasterComponentPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.MasterComponent;
        }
        #endregion
    }
}
