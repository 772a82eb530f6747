/*
 * Factory that maps the SubReportPage object id to a new ElledorSubReportPageProperty for the
 * given grid and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorSubReportPagePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorSubReportPageProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorSubReportPagePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.SubReportPage;
        }
        #endregion
    }
}
