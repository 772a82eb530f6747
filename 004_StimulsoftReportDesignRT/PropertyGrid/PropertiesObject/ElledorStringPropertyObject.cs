/*
 * Holds the settings for a string property editor and creates an ElledorStringProperty from them
 * for each set of selected objects. The shorter constructors chain into the full one. The shortest
 * turns every flag off, and the middle one sets only canBeEmpty, startEvent and isReadOnly,
 * leaving the report-update flags and isTextEditor off. GetProperty passes the stored property
 * name and all seven flags unchanged.
 */
#region Usings
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;
#endregion

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorStringPropertyObject : ElledorPropertyObject
    {
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        private readonly bool isTextEditor;
        private readonly bool canBeEmpty;
        private readonly bool startEvent;
        private readonly bool isReadOnly;

        #region ElledorPropertyObject override
        /// <summary>
        /// Builds a new editor on every call, so each selection gets its own control bound to the
        /// given objects.
        /// </summary>
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorStringProperty(progGrid, objs, this.propertyName, this.updatePage, this.updateOnlyComponents,
                this.updatePropertyGrid, this.isTextEditor, this.canBeEmpty, this.startEvent, this.isReadOnly);
        }
        #endregion

        public ElledorStringPropertyObject(ElledorPropertyObjectId objectId, string propertyName)
            : this(objectId, propertyName, false, false, false, false, false, false, false)
        {
        }

        public ElledorStringPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool canBeEmpty, bool startEvent, bool isReadOnly)
            : this(objectId, propertyName, false, false, false, false, canBeEmpty, startEvent, isReadOnly)
        {
        }

        /// <summary>
        /// The only constructor that assigns the fields; ObjectId and propertyName are members
        /// inherited from ElledorPropertyObject.
        /// </summary>
        public ElledorStringPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid,
            bool isTextEditor, bool canBeEmpty, bool startEvent, bool isReadOnly)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
            this.isTextEditor = isTextEditor;
            this.canBeEmpty = canBeEmpty;
            this.startEvent = startEvent;
            this.isReadOnly = isReadOnly;
        }
    }
}
