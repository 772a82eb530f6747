/*
 * Factory that maps the CheckBoxValues object id to a new ElledorCheckBoxValuesProperty for the
 * given grid and selection.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorCheckBoxValuesPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorCheckBoxValuesProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorCheckBoxValuesPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.CheckBoxValues;
        }
        #endregion
    }
}
