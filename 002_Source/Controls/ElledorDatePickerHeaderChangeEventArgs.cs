/*
 * Carries the header text that a picker view raises through its HeaderChange event.
 */
using System;

namespace Stimulsoft.Controls.RT.Controls
{
    internal sealed class ElledorDatePickerHeaderChangeEventArgs : EventArgs
    {
        public ElledorDatePickerHeaderChangeEventArgs(string header)
        {
            this.Header = header;
        }

        public readonly string Header;
    }
}
