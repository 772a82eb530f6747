/*
 * Factory entry for the chart style colors row: it registers under StyleColorsPropertyObject, and
 * each GetProperty call returns a new ElledorStyleColorsProperty bound to the given grid and
 * edited objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorStyleColorsPropertyObject : ElledorPropertyObject
    {
        #region Methods

        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorStyleColorsProperty(progGrid, objs);
        }

        #endregion

        #region Constructor

        public ElledorStyleColorsPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.StyleColorsPropertyObject;
        }

        #endregion
    }
}
