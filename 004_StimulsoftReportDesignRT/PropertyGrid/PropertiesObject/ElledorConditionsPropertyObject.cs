/*
 * Factory that maps the Conditions object id to a new ElledorConditionsProperty for the given grid
 * and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorConditionsPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorConditionsProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorConditionsPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Conditions;
        }
        #endregion
    }
}
