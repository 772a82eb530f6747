/*
 * Describes a date row of the property grid. It stores only an object id and a property name, and
 * GetProperty builds a new ElledorDateProperty from the grid, the selected objects and that name;
 * the id is not passed on.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorDatePropertyObject : ElledorPropertyObject
    {
        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
		{
			return new ElledorDateProperty(progGrid, objs, this.propertyName);
		}
        #endregion
		
		#region Constructor
        public ElledorDatePropertyObject(ElledorPropertyObjectId objectId, String propertyName)
		{
            this.ObjectId = objectId;
            this.propertyName = propertyName;
		}
        #endregion
    }
}
