/*
 * Factory that gives the property grid an expression editor bound to the bar code's Code property.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorBarCodeExpressionPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Unlike the not-localizable expression object, the property name is fixed to Code and
            // the second flag is true.
            return new ElledorExpressionProperty(progGrid, objs, "Code", false, true, false);
        }

        #region Constructors
        public ElledorBarCodeExpressionPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.BarCodeExpression;
        }
        #endregion
    }
}
