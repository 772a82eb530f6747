/*
 * Factory that gives the property grid an interaction editor set up for bands.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorBandInteractionPropertyObject : ElledorPropertyObject
    {
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            // Differs from ElledorInteractionPropertyObject only in passing true as the last flag;
            // a new editor is built on each call.
            return new ElledorInteractionProperty(progGrid, objs, false, false, false, true);
        }

        #region Constructors
        public ElledorBandInteractionPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.BandInteraction;
        }
        #endregion
    }
}
