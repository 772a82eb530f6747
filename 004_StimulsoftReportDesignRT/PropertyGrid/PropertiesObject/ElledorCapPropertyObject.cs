/*
 * Factory for cap editors. The caller chooses the target property name and three update flags at
 * construction, and they are passed unchanged to each ElledorCapProperty this factory creates.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorCapPropertyObject : ElledorPropertyObject
    {
        /// <summary>
        /// The three flags are readonly, so one factory always yields editors with the same
        /// settings.
        /// </summary>
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;

        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorCapProperty(progGrid, objs, this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
        }

        #region Constructors
        public ElledorCapPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
        {
            this.ObjectId = objectId;
            // propertyName is inherited from the base class; GetProperty reads it back.
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
        }
        #endregion
    }
}
