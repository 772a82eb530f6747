/*
 * Describes a brush row of the property grid. A constructor sets the object id, the property name
 * and three update flags, and the name and flags go unchanged to a new ElledorBrushProperty each
 * time GetProperty is called for a grid and a set of selected objects.
 */
using System;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorBrushPropertyObject : ElledorPropertyObject
    {
        private readonly bool updatePage;
        private readonly bool updateOnlyComponents;
        private readonly bool updatePropertyGrid;

        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
		{
			return new ElledorBrushProperty(progGrid, objs, this.propertyName, this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
		}
        #endregion

        #region Constructor
		/// <summary>
		/// Short form: updatePage, updateOnlyComponents and updatePropertyGrid all default to
		/// false.
		/// </summary>
		public ElledorBrushPropertyObject(ElledorPropertyObjectId objectId, String propertyName)
            : this(objectId, propertyName, false, false, false)
		{
		}

        public ElledorBrushPropertyObject(ElledorPropertyObjectId objectId, String propertyName, 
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
