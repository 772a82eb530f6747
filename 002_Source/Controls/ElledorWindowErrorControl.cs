using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The error line of a window: Show displays a message, Hide removes it.
    /// </summary>
    public class ElledorWindowErrorControl : UserControl
    {
        #region Fields
        private readonly TextBlock textBlock;
        #endregion

        #region Methods
        public void Show(string text)
        {
            this.textBlock.Text = text ?? string.Empty;
            this.Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            this.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Constructor
        public ElledorWindowErrorControl()
        {
            this.textBlock = new TextBlock { Foreground = new SolidColorBrush(Colors.Red), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(4) };
            this.Content = this.textBlock;
            this.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
