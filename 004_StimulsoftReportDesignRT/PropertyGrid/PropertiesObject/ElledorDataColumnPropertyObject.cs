/*
 * Describes a data column row of the property grid. It passes the property name and the
 * returnFullPath choice to a new ElledorDataColumnProperty on each GetProperty call.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorDataColumnPropertyObject : ElledorPropertyObject
    {
        #region Fields
        private readonly bool returnFullPath;
        #endregion

        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
        {
            return new ElledorDataColumnProperty(progGrid, objs, this.propertyName, this.returnFullPath);
        }
        #endregion
		
		#region Constructor
        /// <summary>
        /// returnFullPath defaults to true when a caller passes only an id and a name.
        /// </summary>
        public ElledorDataColumnPropertyObject(ElledorPropertyObjectId objectId, String propertyName, bool returnFullPath = true)
        {
            this.ObjectId = objectId;
            this.propertyName = propertyName;
            this.returnFullPath = returnFullPath;
        }
        #endregion
    }
}
