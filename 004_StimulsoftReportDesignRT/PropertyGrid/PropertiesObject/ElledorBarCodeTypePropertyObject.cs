/*
 * Factory that links the BarCodeType object id to ElledorBarCodeTypeProperty, the toggle-button
 * row that opens the bar code editor.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorBarCodeTypePropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Builds a fresh row on each call for the given grid and selection.
            return new ElledorBarCodeTypeProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorBarCodeTypePropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.BarCodeType;
        }
        #endregion
    }
}
