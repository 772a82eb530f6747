/*
 * Factory that maps the ConstantLines object id to a new ElledorConstantLinesProperty for the
 * given grid and selection.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorConstantLinesPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorConstantLinesProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorConstantLinesPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.ConstantLines;
        }
        #endregion
    }
}
