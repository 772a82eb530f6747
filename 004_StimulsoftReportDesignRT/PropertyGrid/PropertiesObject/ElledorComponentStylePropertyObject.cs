/*
 * Factory that maps the ComponentStyle object id to a new ElledorComponentStyleProperty for the
 * given grid and selection.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorComponentStylePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorComponentStyleProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorComponentStylePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ComponentStyle;
        }
        #endregion
    }
}
