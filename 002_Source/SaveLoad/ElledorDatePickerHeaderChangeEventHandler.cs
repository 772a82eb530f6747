using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Controls.RT.SaveLoad
{
    /// <summary>
    /// Represents the method that handles the change of the header (month and year, year, or range of years)
    /// of the days, months or years page of the date picker.
    /// </summary>
    internal delegate void ElledorDatePickerHeaderChangeEventHandler(object sender, ElledorDatePickerHeaderChangeEventArgs e);
}
