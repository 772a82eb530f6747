/*
 * Factory that gives the property grid an interaction editor for the Interaction object id.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorInteractionPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // All four flags are false here; the band variant differs only in its last flag.
            return new ElledorInteractionProperty(progGrid, objs, false, false, false, false);
        }

        #region Constructors
        public ElledorInteractionPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Interaction;
        }
        #endregion
    }
}
