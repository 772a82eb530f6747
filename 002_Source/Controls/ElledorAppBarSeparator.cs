using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// A separator between the buttons of an ElledorAppBar.
    /// </summary>
    public sealed class ElledorAppBarSeparator : AppBarSeparator
    {
    }
}
