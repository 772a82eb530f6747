/*
 * Factory for float editors. It stores a property name and four flags at construction and passes
 * them, in the same order, to each ElledorFloatProperty that GetProperty creates. The two shorter
 * constructors chain to the full one and fill in defaults.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorFloatPropertyObject : ElledorPropertyObject
    {
        /// <summary>
        /// These fields are readonly, so a given factory always produces editors configured the
        /// same way.
        /// </summary>
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        private readonly bool canBeNegative;

        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, object[] objs)
        {
            return new ElledorFloatProperty(progGrid, objs, this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, this.canBeNegative);
        }

        #region Constructors
        /// <summary>
        /// Name-only form: all four flags become false.
        /// </summary>
        public ElledorFloatPropertyObject(ElledorPropertyObjectId objectId, string propertyName) : this(objectId, propertyName, false, false, false, false)
        {
        }

        /// <summary>
        /// Same as the full form with canBeNegative set to false; for example (id, name, true,
        /// false, true) stores updatePage true, updatePropertyGrid true and canBeNegative false.
        /// </summary>
        public ElledorFloatPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid) : this(objectId, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid, false)
        {
        }

        public ElledorFloatPropertyObject(ElledorPropertyObjectId objectId, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool canBeNegative)
        {
            this.ObjectId = objectId;
            // propertyName comes from the base class.
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
            this.canBeNegative = canBeNegative;
        }
        #endregion
    }
}
