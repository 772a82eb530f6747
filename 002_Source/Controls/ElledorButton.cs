using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The button of the controls.
    /// </summary>
    public class ElledorButton : Button
    {
    }
}
