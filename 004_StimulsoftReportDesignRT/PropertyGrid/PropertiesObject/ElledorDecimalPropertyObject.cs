/*
 * Describes a decimal row of the property grid. It stores only an object id and a property name,
 * and GetProperty builds a new ElledorDecimalProperty from the grid, the selected objects and that
 * name; the id is not passed on.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorDecimalPropertyObject : ElledorPropertyObject
    {
        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
		{
			return new ElledorDecimalProperty(progGrid, objs, this.propertyName);
		}
        #endregion
		
		#region Constructor
        public ElledorDecimalPropertyObject(ElledorPropertyObjectId objectId, String propertyName)
		{
            this.ObjectId = objectId;
            this.propertyName = propertyName;
		}
        #endregion
    }
}
