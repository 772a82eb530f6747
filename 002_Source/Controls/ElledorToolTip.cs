using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The tool tip of the controls (see ElledorRTToolTipService and ElledorToolTipService).
    /// </summary>
    public sealed class ElledorToolTip : ToolTip
    {
    }
}
