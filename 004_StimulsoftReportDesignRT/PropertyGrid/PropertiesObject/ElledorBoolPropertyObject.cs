/*
 * Describes a boolean row of the property grid. It stores an object id, a property name and four
 * flags, and GetProperty turns them into a new ElledorBoolProperty for the grid and selected
 * objects it is given.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorBoolPropertyObject : ElledorPropertyObject
    {
        #region Fields
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        private readonly bool startEvent;
        #endregion

        #region Methods
        /// <summary>
        /// Each call builds a new property; the flags are passed in the same order that the full
        /// constructor takes them.
        /// </summary>
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
		{
			return new ElledorBoolProperty(progGrid, objs,
				this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid, this.startEvent);
		}
        #endregion
		
		#region Constructor
        /// <summary>
        /// Short form: all four flags default to false.
        /// </summary>
        public ElledorBoolPropertyObject(ElledorPropertyObjectId objectId, String propertyName)
			: this(objectId, propertyName, false, false, false, false)
		{
		}

        public ElledorBoolPropertyObject(ElledorPropertyObjectId objectId, String propertyName,
            bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool startEvent)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
            this.startEvent = startEvent;
        }
		#endregion
    }
}
