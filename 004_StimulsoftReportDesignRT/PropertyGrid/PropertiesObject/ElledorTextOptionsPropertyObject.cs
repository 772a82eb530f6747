/*
 * Factory that maps the TextOptions object id to a new ElledorTextOptionsProperty for the given
 * grid and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorTextOptionsPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorTextOptionsProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorTextOptionsPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.TextOptions;
        }
        #endregion
    }
}
