/*
 * Shared context for list item controls: the variable, the list element type, and the owning
 * control that items remove themselves from.
 */
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
namespace Stimulsoft.Report.Viewer.RT.Parameters.List
{
    internal class ButtonListInfo
    {
        #region Properties

        public ElledorVariable Variable;
        public ElledorListType Type;
        public ElledorListButtonXControl ButtonXControl;
    
        #endregion
    }
}
