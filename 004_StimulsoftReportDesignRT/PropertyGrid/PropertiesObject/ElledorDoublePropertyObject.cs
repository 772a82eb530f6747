/*
 * Describes a double row of the property grid. Three chained constructors fill the object id, the
 * property name and six flags, and the shorter constructors supply false for the flags they leave
 * out. GetProperty forwards the name and every flag to a new ElledorDoubleProperty for the given
 * grid and objects.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorDoublePropertyObject : ElledorPropertyObject
    {
        #region Fields
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        private readonly bool canBeNegative;
        private readonly bool startEvent;
        private readonly bool updateSelection;
        #endregion

        #region Methods
        /// <summary>
        /// ElledorDoubleProperty receives canBeNegative, then updateSelection, then startEvent,
        /// while the constructors take startEvent before updateSelection; keep both orders in mind
        /// when changing either signature.
        /// </summary>
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
        {
            return new ElledorDoubleProperty(progGrid, objs, this.propertyName,
                this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, this.canBeNegative, this.updateSelection, this.startEvent);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Shortest form: canBeNegative, startEvent and updateSelection all default to false.
        /// </summary>
        public ElledorDoublePropertyObject(ElledorPropertyObjectId objectId, String propertyName, 
			bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
            : this(objectId, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid, false, false, false)
        {
        }

        /// <summary>
        /// Middle form: only updateSelection defaults to false.
        /// </summary>
        public ElledorDoublePropertyObject(ElledorPropertyObjectId objectId, String propertyName,
			bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool canBeNegative, bool startEvent)
            : this(objectId, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid, canBeNegative, startEvent, false)
        {

        }

        public ElledorDoublePropertyObject(ElledorPropertyObjectId objectId, String propertyName,
            bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool canBeNegative, bool startEvent, bool updateSelection)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
            this.canBeNegative = canBeNegative;
            this.startEvent = startEvent;
            this.updateSelection = updateSelection;
        }
		#endregion
    }
}
