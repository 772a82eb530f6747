using Windows.UI;

namespace Stimulsoft.Controls.RT.Events
{
    /// <summary>
    /// Represents the method that handles the choice of a new color (RibbonColorButton.SelectedColorChanged).
    /// </summary>
    /// <param name="sender">The control whose color was chosen.</param>
    /// <param name="color">The chosen color.</param>
    public delegate void ElledorColorChangedEventHandler(object sender, Color color);
}
