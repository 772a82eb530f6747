/*
 * Factory for expression editors on a property named by the caller, creating
 * ElledorExpressionProperty with all three flags false.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorNotLocalizableExpressionPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Compared with the bar code expression object, the property name is not fixed and the
            // second flag stays false.
            return new ElledorExpressionProperty(progGrid, objs, this.propertyName, false, false, false);
        }

        #region Constructors
        public ElledorNotLocalizableExpressionPropertyObject(ElledorPropertyObjectId objectId, string propertyName)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
        }
        #endregion
    }
}
