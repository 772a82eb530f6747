/*
 * Factory entry for the page-setup row: it registers under PageSetupPropertyObject, and each
 * GetProperty call builds a new ElledorPageSetupProperty for the given grid and objects.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;


namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorPageSetupPropertyObject : ElledorPropertyObject
    {
        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorPageSetupProperty(progGrid, objs);
        }

        #endregion

        public ElledorPageSetupPropertyObject()
		{
            this.ObjectId = ElledorPropertyObjectId.PageSetupPropertyObject;
		}
    }
}
