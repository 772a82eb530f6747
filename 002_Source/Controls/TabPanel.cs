using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The panel of a TabControl's template (part "TabPanelBottom") that holds the tab headers side by side.
    /// </summary>
    public class TabPanel : StackPanel
    {
        public TabPanel()
        {
            // Lays the tab headers out left to right in a single row.
            this.Orientation = Orientation.Horizontal;
        }
    }
}
