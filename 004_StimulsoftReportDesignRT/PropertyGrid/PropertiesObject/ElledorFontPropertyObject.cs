/*
 * Describes the font row of the property grid. Its id is always Font and it sets no property name,
 * so GetProperty passes only the grid and the selected objects to a new ElledorFontProperty.
 */
using System;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Properties;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject
{
    internal sealed class ElledorFontPropertyObject : ElledorPropertyObject
    {
        #region Methods
        public override IElledorProperty GetProperty(IElledorPropertyGrid progGrid, Object[] objs)
        {
            return new ElledorFontProperty(progGrid, objs);
        }
        #endregion

        #region Constructor
        public ElledorFontPropertyObject()
        {
            this.ObjectId = ElledorPropertyObjectId.Font;
        }
        #endregion
    }
}
