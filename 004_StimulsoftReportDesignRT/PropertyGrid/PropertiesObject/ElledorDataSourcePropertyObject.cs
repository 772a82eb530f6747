/*
 * Factory that maps the DataSource object id to a new ElledorDataSourceProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorDataSourcePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorDataSourceProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorDataSourcePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.DataSource;
        }
        #endregion
    }
}
