/*
 * Carries the value picked in a parameter drop-down to ItemChanged handlers, which read NewValue
 * and ignore values of unexpected types.
 */
using System;

namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    #region ElledorParameterInfoValueEventArgs
    class ElledorParameterInfoValueEventArgs : EventArgs
    {
        public readonly object NewValue;

        public ElledorParameterInfoValueEventArgs(object newValue)
        {
            this.NewValue = newValue;
        }
    }
    #endregion
}
