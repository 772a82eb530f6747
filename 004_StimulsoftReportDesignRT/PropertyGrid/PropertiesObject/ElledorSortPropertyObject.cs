/*
 * Factory that maps the Sort object id to a new ElledorSortProperty for the given grid and
 * selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorSortPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorSortProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorSortPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Sort;
        }
        #endregion
    }
}
