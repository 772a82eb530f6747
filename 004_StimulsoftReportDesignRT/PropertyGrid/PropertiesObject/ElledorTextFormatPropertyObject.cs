/*
 * Factory that maps the TextFormat object id to a new ElledorTextFormatProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorTextFormatPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorTextFormatProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorTextFormatPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.TextFormat;
        }
        #endregion
    }
}
