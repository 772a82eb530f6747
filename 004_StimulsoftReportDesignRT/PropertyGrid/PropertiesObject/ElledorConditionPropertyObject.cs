/*
 * Factory that maps the Condition object id to a new ElledorCrossGroupHeaderBandConditionProperty
 * for the given grid and selection.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorConditionPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // The editor class named here is the cross group header band one, not a general
            // condition editor.
            return new ElledorCrossGroupHeaderBandConditionProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorConditionPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Condition;
        }
        #endregion
    }
}
