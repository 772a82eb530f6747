namespace Stimulsoft.Controls.RT.Controls.ColorPicker
{
    /// <summary>
    /// Represents the method that handles the closing of the color picker (ElledorColorPickerControl.Closed).
    /// </summary>
    /// <param name="sender">The color picker.</param>
    /// <param name="dialogResult">True when the picker was closed with OK, false with Cancel.</param>
    public delegate void ElledorColorPickerClosedEventHandler(object sender, bool dialogResult);
}
