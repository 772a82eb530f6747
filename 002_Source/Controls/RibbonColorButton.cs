/*
 * A toggle button that opens the shared color panel when it becomes checked and holds the last
 * chosen color as a SolidColorBrush. Only the Checked event is handled, so unchecking it, whether
 * by a pick or by closing the popup, does not reopen the panel. The panel reports back through
 * InvokeSelectedColor, which stores the brush, unchecks the button and raises
 * SelectedColorChanged.
 */
using Stimulsoft.Controls.RT.Controls.Ribbon;
using Stimulsoft.Controls.RT.Helpers;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Controls.RT.Events;

namespace Stimulsoft.Controls.RT.Controls
{
    public class RibbonColorButton : ToggleButton
    {
        #region Dependency Properties

        /// <summary>
        /// Defaults to null, which the color panel treats like a fully transparent color when
        /// deciding whether No Color shows as checked.
        /// </summary>
        public static readonly DependencyProperty SelectedBrushProperty =
            DependencyProperty.Register(
                "SelectedBrush", 
                typeof(SolidColorBrush), 
                typeof(RibbonColorButton), 
                new PropertyMetadata(null));

        #endregion

        #region Constructors

        public RibbonColorButton()
        {
            this.Checked += this.RibbonColorButtonChecked;
        }

        #endregion

        #region Properties

        public SolidColorBrush SelectedBrush
        {
            get
            {
                return (SolidColorBrush)this.GetValue(SelectedBrushProperty);
            }
            set
            {
                this.SetValue(SelectedBrushProperty, value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the Checked event of the RibbonColorButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void RibbonColorButtonChecked(object sender, RoutedEventArgs e)
        {
            RibbonSelectColorsControl.Show(this);
        }
        
        #endregion

        #region Events

        /// <summary>
        /// Occurs when color is selected.
        /// </summary>
        public event ElledorColorChangedEventHandler SelectedColorChanged;

        /// <summary>
        /// Invokes the selected color.
        /// </summary>
        internal void InvokeSelectedColor(Color color)
        {
            // A new brush object is created on every pick, so the property value changes even when
            // the same color is chosen again.
            this.SelectedBrush = new SolidColorBrush(color); ;
            this.IsChecked = false;
            if (SelectedColorChanged != null) SelectedColorChanged(this, color);
        }

        #endregion
    }
}
