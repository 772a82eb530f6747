using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// A button of an ElledorAppBar (its Icon names a symbol, e.g. Icon="Help").
    /// </summary>
    public sealed class ElledorAppBarButton : AppBarButton
    {
    }
}
