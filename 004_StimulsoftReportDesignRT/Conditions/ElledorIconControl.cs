/*
 * Shows a shared popup in which the user picks an icon for a toggle button, whose Tag holds its
 * current ElledorIcon. Show creates the control and a light-dismiss Popup on first use, records
 * the button and its icon, and opens the popup at the button. The first opening fills the icon
 * grid behind a progress ring, and each opening selects the image whose Tag matches the recorded
 * icon. Ok and No-icon write the choice back into the button's Tag and Content, and any close
 * unchecks the button. Collect unhooks the handlers and drops both instances, so the next Show
 * builds everything again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Text;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Services;

namespace Stimulsoft.Report.Design.RT.Conditions
{
    internal sealed partial class ElledorIconControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Single instance reused by every Show call; created with popupWindow and cleared by
        /// Collect.
        /// </summary>
        private static ElledorIconControl DefaultIconControl;
        private static Popup popupWindow;
        private ElledorEditorToggleButton currentButton;
        /// <summary>
        /// Set once BuildAsync has filled the grid, so later openings skip building the images
        /// again.
        /// </summary>
        private bool isInit;
        private ElledorIcon currentIcon;
        #endregion

        #region Methods.Static
        internal static void Show(ElledorEditorToggleButton button)
        {
            // The cast fails unless the button's Tag holds an ElledorIcon.
            var icon = (ElledorIcon)button.Tag;

            // Null on the first call or after Collect.
            if (popupWindow == null)
            {
                DefaultIconControl = new ElledorIconControl();
                popupWindow = new Popup
                {
                    ChildTransitions = new TransitionCollection
                        {
                            new EntranceThemeTransition()
                        }
                    ,
                    IsLightDismissEnabled = true,
                    Child = DefaultIconControl
                };
                popupWindow.Opened += DefaultIconControl.PopupWindowOpened;
                popupWindow.Closed += DefaultIconControl.PopupWindowClosed;
            }

            // Set before opening so PopupWindowOpened matches against this button's icon, not the
            // previous one.
            DefaultIconControl.currentButton = button;
            DefaultIconControl.currentIcon = icon;
            ElledorPopupHelper.ShowPopup(popupWindow, button, DefaultIconControl);
            popupWindow.IsOpen = true;
        }

        internal static void Collect()
        {
            if (popupWindow == null) return;
            popupWindow.Opened -= DefaultIconControl.PopupWindowOpened;
            popupWindow.Closed -= DefaultIconControl.PopupWindowClosed;
            // The Opened and Closed handlers are detached first, so dropping the control leaves no
            // handler on the old popup.
            DefaultIconControl.currentButton = null;
            popupWindow = null;
            DefaultIconControl = null;
        }
        #endregion

        #region Methods
        private void Localize()
        {
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
            this.buttonNone.Content = ElledorLocalization.Get("PropertyMain", "NoIcon");
        }

        private async Task BuildAsync()
        {
            var icons = ElledorIconSetHelper.GetIconSet(ElledorIconSet.Full);
            foreach (var item in icons)
            {
                var image = ElledorIconSetHelper.GetIcon(item);

                // Tag keeps the icon on each image so the grid's selection can be mapped back to
                // an ElledorIcon.
                image.Width = 70;
                image.Height = 70;

                image.Tag = item;

                this.gridViewIcon.Items.Add(image);
            }
            this.isInit = true;

            // Pauses 20 ms after the grid is filled, before the caller removes the progress ring.
            await Task.Delay(20);
        }

        private async void PopupWindowOpened(object sender, object e)
        {
            if (!this.isInit)
            {
                var ring = new ProgressRing
                {
                    Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"]
                }; 
                // The ring occupies row 1 of rootGrid only while the first build runs.
                ring.SetValue(Grid.RowProperty, 1);
                this.rootGrid.Children.Add(ring);

                await this.BuildAsync();

                ring.IsActive = false;
                this.rootGrid.Children.Remove(ring);
                // The grid is shown only after its items exist.
                this.gridViewIcon.Visibility = Visibility.Visible;
            }

            // If no image's Tag equals the current icon, selectedImage stays null.
            Image selectedImage = null;
            foreach (Image image in this.gridViewIcon.Items)
            {
                if ((ElledorIcon)image.Tag == this.currentIcon)
                {
                    selectedImage = image;
                    break;
                }
            }
            this.gridViewIcon.SelectedItem = selectedImage;
            this.gridViewIcon.ScrollIntoView(selectedImage);
        }

        private void PopupWindowClosed(object sender, object e)
        {
            // Runs on every close, including light dismiss, so the toggle never stays checked.
            this.currentButton.IsChecked = false;
            this.currentButton = null;
        }

        private void ButtonNoneClick(object sender, RoutedEventArgs e)
        {
            // None shows an empty button instead of an image.
            this.currentButton.Tag = ElledorIcon.None;
            this.currentButton.Content = null;
            popupWindow.IsOpen = false;
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Expects a selected image; IconSelectionChanged falls back to the first item when the
            // selection becomes null.
            var icon = (ElledorIcon)((Image)this.gridViewIcon.SelectedItem).Tag;
            this.currentButton.Tag = icon;
            // A new Image is created for the button, since the grid's image already belongs to the
            // grid.
            this.currentButton.Content = ElledorIconSetHelper.GetIcon(icon);
            popupWindow.IsOpen = false;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            popupWindow.IsOpen = false;
        }

        private void IconSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resets the selection to index 0 whenever it becomes empty.
            if (this.gridViewIcon.SelectedItem == null) this.gridViewIcon.SelectedIndex = 0;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Private: instances are created only through Show.
        /// </summary>
        private ElledorIconControl()
        {
            this.InitializeComponent();

            // Localization is skipped in the designer.
            if (DesignMode.DesignModeEnabled) return;
            this.Localize();
        }
        #endregion
    }
}
