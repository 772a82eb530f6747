/*
 * Shows one shared color panel in a light-dismiss popup next to whichever RibbonColorButton was
 * checked, and reports the picked color back to that button. Show creates the control and the
 * popup on first use and keeps them in static fields, so every color button reuses the same
 * instance. Each call only retargets currentColorButton before opening. A click on a swatch, on No
 * Color or on More Colors closes the popup and passes the result to the current button, whose
 * InvokeSelectedColor stores the brush and unchecks it. Collect drops the static references, so
 * the next Show builds new ones.
 */
using Stimulsoft.Controls.RT.Controls.ColorPicker;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.Storage;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Animation;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Controls.RT.Controls.Ribbon
{
    public sealed partial class RibbonSelectColorsControl : UserControl
    {
        #region Fields
        
        /// <summary>
        /// The button that opened the panel most recently. Every handler reads it, so Show must set
        /// it before any of them can run.
        /// </summary>
        private RibbonColorButton currentColorButton;
        private static RibbonSelectColorsControl DefaultRibbonSelectColorsControl;
        private static Popup popupWindow;

        #endregion

        /// <summary>
        /// Shows a RibbonSelectColorsControl on popup.
        /// </summary>
        /// <param name="button">The parent RibbonColorButton.</param>
        public static void Show(RibbonColorButton button)
        {
            // The Closed handler is attached only when a popup is created, so each popup instance
            // has it subscribed once rather than once per Show call.
            if (popupWindow == null)
            {
                if (DefaultRibbonSelectColorsControl == null) 
                    DefaultRibbonSelectColorsControl = new RibbonSelectColorsControl();

                popupWindow = new Popup()
                {
                    IsLightDismissEnabled = true,
                    ChildTransitions = new TransitionCollection { new EntranceThemeTransition() },
                    Child = DefaultRibbonSelectColorsControl
                };

                popupWindow.Closed += DefaultRibbonSelectColorsControl.PopupWindowClosed;  
            }


            // The target is updated on every call, including when an existing popup is reused, so
            // results go to the button passed now and not to the first one.
            DefaultRibbonSelectColorsControl.SetCurrentRibbonColorButton(button);

            ElledorPopupHelper.ShowPopup(popupWindow, button, DefaultRibbonSelectColorsControl);
            popupWindow.IsOpen = true;           
        }

        public static void Collect()
        {
            DefaultRibbonSelectColorsControl = null;
            popupWindow = null;
        }

        private void Localize()
        {
            this.labelThemeColors.Text = ElledorLocalization.Get("Gui", "colorpicker_themecolorslabel");
            this.labelStandardColors.Text = ElledorLocalization.Get("Gui", "colorpicker_standardcolorslabel");
            this.buttonNoColor.Content = ElledorLocalization.Get("FormColorBoxPopup", "NoColor");
            this.labelMoreColor.Text = ElledorLocalization.GetEx("Gui", "colorpicker_morecolors");
        }

        /// <summary>
        /// Sets the parent RibbonColorButton control to the current.
        /// </summary>
        internal void SetCurrentRibbonColorButton(RibbonColorButton parent)
        {
            this.currentColorButton = parent;
            // Example: after No Color was picked, the button holds a Transparent brush with A = 0,
            // so the No Color toggle shows as checked the next time the panel opens.
            this.buttonNoColor.IsChecked = 
                this.currentColorButton.SelectedBrush == null || 
                this.currentColorButton.SelectedBrush.Color.A == 0;
        }

        #region Methods.EventHandlers
        
        private void PopupWindowClosed(object sender, object e)
        {
            // Light dismiss closes the popup without a pick, so unchecking here also returns the
            // toggle to its normal state in that case.
            this.currentColorButton.IsChecked = false;
        }

        private void ButtonNoColorClick(object sender, RoutedEventArgs e)
        {
            popupWindow.IsOpen = false;
            this.currentColorButton.InvokeSelectedColor(Colors.Transparent);
        }

        private void ButtonMoreColorsClick(object sender, RoutedEventArgs e)
        {
            // With no brush yet, the dialog starts from Transparent, and the button itself is
            // passed to the dialog as ColorButton.
            var colorDialog = new ElledorColorDialogWindow
            {
                CurrentColor = this.currentColorButton.SelectedBrush != null
                    ? this.currentColorButton.SelectedBrush.Color
                    : Colors.Transparent,
                ColorButton = currentColorButton
            };

            popupWindow.IsOpen = false;
            colorDialog.Show();
        }
        
        private void ColorButtonClick(object sender, RoutedEventArgs e)
        {
            // Swatches must be RibbonSmallColorButton instances with a SolidColorBrush background,
            // and that background color is the value reported to the button.
            var colorButton = (RibbonSmallColorButton)sender;
            Color selectedColor = ((SolidColorBrush)colorButton.Background).Color;
            popupWindow.IsOpen = false;
            this.currentColorButton.InvokeSelectedColor(selectedColor);
        }
        #endregion
    }
}
