using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT
{
    public static class ElledorRTToolTipService
    {
        public static void SetToolTip(DependencyObject element, string text, PlacementMode? placement = null)
        {
            var toolTip = new ElledorToolTip { Content = text, Placement = (placement != null) ? (PlacementMode)placement : PlacementMode.Bottom };
            ToolTipService.SetToolTip(element, toolTip);
        }
    }
}
