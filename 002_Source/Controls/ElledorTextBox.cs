using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The text box of the controls; ShowError marks its text as wrong with a red border.
    /// </summary>
    public class ElledorTextBox : TextBox
    {
        #region Dependency Properties
        public static readonly DependencyProperty ShowErrorProperty = DependencyProperty.Register(
            "ShowError", typeof(Visibility), typeof(ElledorTextBox), new PropertyMetadata(Visibility.Collapsed, OnShowErrorChanged));
        #endregion

        #region Properties
        /// <summary>
        /// Visible marks the text as wrong, Collapsed (the default) as right.
        /// </summary>
        public Visibility ShowError
        {
            get { return (Visibility)GetValue(ShowErrorProperty); }
            set { SetValue(ShowErrorProperty, value); }
        }
        #endregion

        #region Methods
        private static void OnShowErrorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (ElledorTextBox)d;
            if ((Visibility)e.NewValue == Visibility.Visible)
                textBox.BorderBrush = new SolidColorBrush(Colors.Red);
            else
                textBox.ClearValue(BorderBrushProperty);
        }
        #endregion
    }
}
