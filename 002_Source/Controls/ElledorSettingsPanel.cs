using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The panel of a settings page: its app bars go to the top row, sized to them; its other children
    /// (the settings, and a mask shown while the page is busy) fill the row below, one over the other.
    /// A child with its own Grid.Row keeps it.
    /// </summary>
    public sealed class ElledorSettingsPanel : Grid
    {
        #region Methods
        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (var child in this.Children)
            {
                if (child.ReadLocalValue(Grid.RowProperty) != DependencyProperty.UnsetValue) continue;
                Grid.SetRow((FrameworkElement)child, child is AppBar ? 0 : 1);
            }

            return base.MeasureOverride(availableSize);
        }
        #endregion

        #region Constructor
        public ElledorSettingsPanel()
        {
            this.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        }
        #endregion
    }
}
