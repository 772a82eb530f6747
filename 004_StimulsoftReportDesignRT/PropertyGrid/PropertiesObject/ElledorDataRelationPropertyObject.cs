/*
 * Factory that maps the DataRelation object id to a new ElledorDataRelationProperty for the given
 * grid and selected objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorDataRelationPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Returns a new instance on each call and passes the arguments through unchanged.
            return new ElledorDataRelationProperty(progGrid, objs);
        }

        #region Constructors
        public ElledorDataRelationPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.DataRelation;
        }
        #endregion
    }
}
