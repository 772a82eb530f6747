/*
 * Factory that maps the Series object id to a new ElledorSeriesProperty for the given grid and
 * selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorSeriesPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorSeriesProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorSeriesPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Series;
        }
        #endregion
    }
}
