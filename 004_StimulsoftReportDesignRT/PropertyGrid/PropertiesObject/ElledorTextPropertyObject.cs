/*
 * Factory for text editors. The caller fixes a property name and five flags at construction, and
 * GetProperty forwards them in order to each new ElledorTextProperty. The two shorter constructors
 * chain to the full one and supply defaults.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorTextPropertyObject : ElledorPropertyObject
    {
        /// <summary>
        /// All flags are readonly, so every editor from one factory shares these settings.
        /// </summary>
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        private readonly bool showTextEditor;
        private readonly bool startEvent;

        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorTextProperty(progGrid, objs, this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, this.showTextEditor, this.startEvent);
        }

        #region Constructors
        /// <summary>
        /// Five-argument form: showTextEditor defaults to true, and through the next constructor
        /// startEvent defaults to false.
        /// </summary>
        public ElledorTextPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid) : this(objectId, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid, true)
        {
        }

        /// <summary>
        /// Six-argument form: startEvent defaults to false; for example (id, name, true, false,
        /// false, false) stores updatePage true, showTextEditor false and startEvent false.
        /// </summary>
        public ElledorTextPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool showTextEditor) : this(objectId, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid, showTextEditor, false)
        {
        }

        public ElledorTextPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool showTextEditor, bool startEvent)
        {
            this.ObjectId = objectId;
            // propertyName is inherited from the base class.
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
            this.showTextEditor = showTextEditor;
            this.startEvent = startEvent;
        }
        #endregion
    }
}
