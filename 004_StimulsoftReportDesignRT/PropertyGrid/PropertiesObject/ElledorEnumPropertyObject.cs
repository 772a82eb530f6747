/*
 * Describes an enum row of the property grid. A constructor sets the object id, the property name
 * and three update flags, and GetProperty hands the name and flags to a new ElledorEnumProperty
 * for the given grid and selected objects.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorEnumPropertyObject : ElledorPropertyObject
    {
        #region Fields
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;
        #endregion

        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
		{
			return new ElledorEnumProperty(progGrid, objs, this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
		}
        #endregion
		
		#region Constructor
        /// <summary>
        /// Short form: updatePage, updateOnlyComponents and updatePropertyGrid all default to
        /// false.
        /// </summary>
        public ElledorEnumPropertyObject(ElledorPropertyObjectId objectId, String propertyName)
			: this(objectId, propertyName, false, false, false)
		{
		}

        public ElledorEnumPropertyObject(ElledorPropertyObjectId objectId, String propertyName, 
			bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
		{
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.updatePage = updatePage;
            this.updateOnlyComponents = updateOnlyComponents;
            this.updatePropertyGrid = updatePropertyGrid;
		}
        #endregion
    }
}
