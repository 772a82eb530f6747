using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The button at the left or right edge of the viewer that goes to the previous or next page.
    /// </summary>
    public sealed class ElledorNavigatorButton : Button
    {
    }
}
