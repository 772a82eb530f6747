/*
 * Factory that maps the Filters object id to a new ElledorFilterProperty for the given grid and
 * selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorFiltersPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorFilterProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorFiltersPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Filters;
        }
        #endregion
    }
}
