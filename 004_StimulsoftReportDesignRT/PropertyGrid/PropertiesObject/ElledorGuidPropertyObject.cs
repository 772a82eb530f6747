/*
 * Describes a Guid row of the property grid. It stores an object id, a property name, three update
 * flags, a startEvent flag and a read-only flag. GetProperty passes the name and all five flags,
 * in constructor order, to a new ElledorGuidProperty for the given grid and objects.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorGuidPropertyObject : ElledorPropertyObject
    {
        #region Fields
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        private readonly bool startEvent;
        private readonly bool isReadOnly;
        #endregion

        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
        {
            return new ElledorGuidProperty(progGrid, objs,
                this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, this.startEvent, this.isReadOnly);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Short form: the three update flags and isReadOnly are false while startEvent is true, so
        /// the row raises its change event and stays editable.
        /// </summary>
        public ElledorGuidPropertyObject(ElledorPropertyObjectId objectId, String propertyName)
            : this(objectId, propertyName, false, false, false, true, false)
        {
        }

        public ElledorGuidPropertyObject(ElledorPropertyObjectId objectId, String propertyName,
            bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool startEvent, bool isReadOnly)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
            this.startEvent = startEvent;
            this.isReadOnly = isReadOnly;
        }
        #endregion
    }
}
