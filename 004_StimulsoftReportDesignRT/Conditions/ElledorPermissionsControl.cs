/*
 * Shows one shared popup where the user toggles eight flags: font name, font size, bold, italic,
 * underline, text color, back color and border. Show builds the static instance and popup on first
 * use, then stores the caller's callback, button and current flags, and opens the popup anchored
 * to that button. On the first opening, the Opened handler fills the grid behind a progress ring
 * and then selects each tile from the stored flags. OK reads the selections back into a new
 * eight-element array for the callback. Closing unchecks the button, and Collect drops the shared
 * instance so the next Show rebuilds it.
 */
namespace Stimulsoft.Report.Design.RT.Conditions
{
    internal sealed partial class ElledorPermissionsControl : Windows.UI.Xaml.Controls.UserControl, Windows.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Receives a new eight-element array whose indices follow the tile order built in
        /// BuildAsync.
        /// </summary>
        public delegate void ApplyPermissions(bool[] newPermissions);

        #region Fields
        /// <summary>
        /// Replaced on every Show and invoked only by the OK button.
        /// </summary>
        private ApplyPermissions applyMethod = null;
        private Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton currentButton;
        /// <summary>
        /// Held only from Show until the Opened handler copies it into the tiles and clears it, so
        /// it must have at least eight entries.
        /// </summary>
        private bool[] currentPermissions;
        #endregion        

        #region Fields
        /// <summary>
        /// A single instance shared by every caller and used as the popup's child; null before the
        /// first Show and after Collect.
        /// </summary>
        private static ElledorPermissionsControl DefaultPermissionsControl;
        private static Windows.UI.Xaml.Controls.Primitives.Popup popupWindow;
        #endregion

        #region Methods.Static
        internal static void Show(Stimulsoft.Controls.RT.Controls.ElledorEditorToggleButton button, bool[] permissions, ApplyPermissions applyMethod)
        {
            // True on the first call and again after Collect has cleared the popup.
            if (popupWindow == null)
            {
                DefaultPermissionsControl = new ElledorPermissionsControl();

                popupWindow = new Windows.UI.Xaml.Controls.Primitives.Popup();
                popupWindow.ChildTransitions = new Windows.UI.Xaml.Media.Animation.TransitionCollection();
                popupWindow.ChildTransitions.Add(new Windows.UI.Xaml.Media.Animation.EntranceThemeTransition());
                // Tapping outside the popup also closes it and raises Closed, so the button is
                // unchecked the same way as with OK or Cancel.
                popupWindow.IsLightDismissEnabled = true;
                popupWindow.Child = DefaultPermissionsControl;
                popupWindow.Opened += DefaultPermissionsControl.PopupWindowOpened;
                popupWindow.Closed += DefaultPermissionsControl.PopupWindowClosed;
            }

            // These are overwritten on each call so a reused popup always serves the latest
            // caller.
            DefaultPermissionsControl.applyMethod = applyMethod;

            DefaultPermissionsControl.currentButton = button;
            DefaultPermissionsControl.currentPermissions = permissions;

            Stimulsoft.Controls.RT.Helpers.ElledorPopupHelper.ShowPopup(popupWindow, button, DefaultPermissionsControl);
            popupWindow.IsOpen = true;
        }

        internal static void Collect()
        {
            if (popupWindow == null) return;

            // The handlers are detached before the references are cleared, so the discarded
            // instance no longer reacts to popup events.
            popupWindow.Opened -= DefaultPermissionsControl.PopupWindowOpened;
            popupWindow.Closed -= DefaultPermissionsControl.PopupWindowClosed;

            DefaultPermissionsControl.currentButton = null;
            DefaultPermissionsControl.applyMethod = null;

            // With these set to null, the next Show creates a fresh control and popup, and its
            // grid is empty again.
            popupWindow = null;
            DefaultPermissionsControl = null;
        }
        #endregion

        #region Methods.Private

        #region Localize

        private void Localize()
        {
            // Only the accessibility names of the two buttons are set here, while the tile
            // captions come from BuildAsync.
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOk, Stimulsoft.Base.Localization.ElledorLocalization.GetEx("Buttons", "Ok"));
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonCancel, Stimulsoft.Base.Localization.ElledorLocalization.GetEx("Buttons", "Cancel"));
        }
        #endregion

        #region BuildAsync

        private async System.Threading.Tasks.Task BuildAsync()
        {
            var tileBrush = (Windows.UI.Xaml.Media.Brush)Windows.UI.Xaml.Application.Current.Resources["office15GridViewBackground"];
            var foreground = (Windows.UI.Xaml.Media.Brush)Windows.UI.Xaml.Application.Current.Resources["office15Foreground"];            

            // The order of these tiles fixes the flag indices, with 0 for font name through 7 for
            // border, and both the Opened handler and ButtonOkClick index by it.
            var item1 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            var item2 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            var item3 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            var item4 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            var item5 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            var item6 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            var item7 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            var item8 = new Stimulsoft.Controls.RT.Controls.ElledorGridViewItem();
            SetItemContent(item1, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "FontName"), tileBrush, foreground);
            SetItemContent(item2, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "FontSize"), tileBrush, foreground);
            SetItemContent(item3, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "FontBold"), tileBrush, foreground);
            SetItemContent(item4, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "FontItalic"), tileBrush, foreground);
            SetItemContent(item5, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "FontUnderline"), tileBrush, foreground);
            SetItemContent(item6, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "TextColor"), tileBrush, foreground);
            SetItemContent(item7, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "BackColor"), tileBrush, foreground);
            SetItemContent(item8, Stimulsoft.Base.Localization.ElledorLocalization.Get("PropertyMain", "Border"), tileBrush, foreground);

            this.gridViewPermissions.Items.Add(item1);
            this.gridViewPermissions.Items.Add(item2);
            this.gridViewPermissions.Items.Add(item3);
            this.gridViewPermissions.Items.Add(item4);
            this.gridViewPermissions.Items.Add(item5);
            this.gridViewPermissions.Items.Add(item6);
            this.gridViewPermissions.Items.Add(item7);
            this.gridViewPermissions.Items.Add(item8);
            
            // Keeps the progress ring on screen for at least 300 ms before the caller removes it.
            await System.Threading.Tasks.Task.Delay(300);
        }
        #endregion
        
        #region SetItemContent
        /// <summary>
        /// Each tile is a 100 by 100 border with centered text, and the text ignores hit testing so
        /// taps reach the grid item and toggle its selection.
        /// </summary>
        private static void SetItemContent(Stimulsoft.Controls.RT.Controls.ElledorGridViewItem item, string text, Windows.UI.Xaml.Media.Brush tileBrush, Windows.UI.Xaml.Media.Brush foreground)
        {
            var textblock = new Windows.UI.Xaml.Controls.TextBlock()
            {
                FontWeight = Windows.UI.Text.FontWeights.SemiLight,
                VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center,
                HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Center,
                FontSize = 13,
                Margin = new Windows.UI.Xaml.Thickness(0, 0, 3, 2),
                Foreground = foreground,
                IsHitTestVisible = false,
                Text = text
            };

            var border = new Windows.UI.Xaml.Controls.Border()
            {
                Width = 100,
                Height = 100,
                Background = tileBrush,
                Child = textblock
            };

            item.Content = border;
        }
        #endregion

        #region PopupWindowOpened
        private async void PopupWindowOpened(object sender, object e)
        {
            // The grid is empty only on the first opening of this instance, and later openings
            // reuse the tiles already built.
            if (gridViewPermissions.Items.Count == 0)
            {
                var progressRing = new Windows.UI.Xaml.Controls.ProgressRing()
                {
                    Style = (Windows.UI.Xaml.Style)Windows.UI.Xaml.Application.Current.Resources["ElledorProgressRingStyle"]
                };
                this.rootGrid.Children.Add(progressRing);

                await this.BuildAsync();                

                progressRing.IsActive = false;
                this.rootGrid.Children.Remove(progressRing);
            }

            // Assumes exactly eight tiles. For example, flags starting with true, false and the
            // rest false select only the font name tile.
            for (int index = 0; index < 8; index++)
            {
                var item = (Stimulsoft.Controls.RT.Controls.ElledorGridViewItem)this.gridViewPermissions.Items[index];
                item.IsSelected = currentPermissions[index];
            }
            // Cleared so the caller's array is not held once the tiles reflect it.
            currentPermissions = null;
        }
        #endregion

        #region PopupWindowClosed
        private void PopupWindowClosed(object sender, object e)
        {
            // Runs after OK, Cancel or light dismiss, and unchecks the toggle button that opened
            // the popup.
            currentButton.IsChecked = false;
            currentButton = null;
        }
        #endregion

        #region ButtonHandlers
        private void ButtonOkClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Built fresh from the tile selections rather than from the array passed to Show.
            var tempPermissions = new bool[8];
            for (int index = 0; index < 8; index++)
            {
                var item = (Stimulsoft.Controls.RT.Controls.ElledorGridViewItem)this.gridViewPermissions.Items[index];
                tempPermissions[index] = item.IsSelected;
            }
            // The callback runs before the popup closes, so currentButton is still set while it
            // executes.
            applyMethod(tempPermissions);

            popupWindow.IsOpen = false;
        }

        private void ButtonCancelClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Closes without calling the callback, so the caller's flags stay as they were.
            popupWindow.IsOpen = false;
        }
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Private, so the only instance comes from Show.
        /// </summary>
        private ElledorPermissionsControl()
        {
            this.InitializeComponent();
            // In the XAML designer, localization is skipped and the control keeps its default
            // texts.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;
            Localize();
        }
        #endregion
    }
}
