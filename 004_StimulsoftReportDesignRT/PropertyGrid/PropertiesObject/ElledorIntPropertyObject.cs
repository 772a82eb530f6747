/*
 * Factory for integer editors. It stores a property name and four flags at construction and
 * forwards them, in order, to each ElledorIntProperty that GetProperty creates. The two shorter
 * constructors chain to the full one.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorIntPropertyObject : ElledorPropertyObject
    {
        /// <summary>
        /// These fields are readonly, so a given factory always produces editors configured the
        /// same way.
        /// </summary>
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        private readonly bool startEvent;

        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorIntProperty(progGrid, objs, this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, this.startEvent);
        }

        #region Constructors
        /// <summary>
        /// Name-only form: all four flags become false.
        /// </summary>
        public ElledorIntPropertyObject(ElledorPropertyObjectId objectId, string propertyName) : this(objectId, propertyName, false, false, false, false)
        {
        }

        /// <summary>
        /// Same as the full form with startEvent set to false; for example (id, name, false, true,
        /// false) stores updateOnlyComponents true and startEvent false.
        /// </summary>
        public ElledorIntPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid) : this(objectId, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid, false)
        {
        }

        public ElledorIntPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool startEvent)
        {
            this.ObjectId = objectId;
            // propertyName comes from the base class.
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
            this.startEvent = startEvent;
        }
        #endregion
    }
}
