/*
 * Factory that maps the Margins object id to a new ElledorMarginsProperty for the given grid and
 * selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorMarginsPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorMarginsProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorMarginsPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Margins;
        }
        #endregion
    }
}
