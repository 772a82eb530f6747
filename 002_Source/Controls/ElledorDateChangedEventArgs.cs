using System;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// Represents the method that handles the choice of a new date in an ElledorDatePicker.
    /// </summary>
    public delegate void ElledorDateChangedEventHandler(object sender, ElledorDateChangedEventArgs e);

    /// <summary>
    /// The data of the ElledorDatePicker.DateChanged event.
    /// </summary>
    public sealed class ElledorDateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The date can only be set here; handlers can read it but not replace it.
        /// </summary>
        public ElledorDateChangedEventArgs(DateTime newDateTime)
        {
            this.NewDateTime = newDateTime;
        }

        /// <summary>
        /// The chosen date.
        /// </summary>
        public DateTime NewDateTime { get; private set; }
    }
}
