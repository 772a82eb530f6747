/*
 * Runs one shared popup where the user picks an icon set for a toggle button, and hands the choice
 * back through a callback. Show creates the single control instance and its light-dismiss Popup
 * the first time it is called. On every call it stores the button, callback and current icon set
 * on that instance, then opens the popup. The first open fills the grid of icon-set images behind
 * a progress ring, and every open selects the button's current set. OK writes the chosen set back
 * to the button and calls the callback; closing unchecks the button, and Collect drops the shared
 * instance.
 */
using System;
using System.Threading.Tasks;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.Components;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base.Localization;

namespace Stimulsoft.Report.Design.RT.Conditions
{
    /// <summary>
    /// Interaction logic for the popup control
    /// </summary>
    internal sealed partial class ElledorIconSetsControl : UserControl, Windows.UI.Xaml.Markup.IComponentConnector
    {
        #region delegate ApplyIconSetDelegate
        /// <summary>
        /// Callback that receives the icon set confirmed with OK.
        /// </summary>
        public delegate void ApplyIconSetDelegate(ElledorIconSet iconSet);
        #endregion

        #region Fields
        /// <summary>
        /// Shared instance and its popup are created together in Show and cleared together in
        /// Collect, so they are either both null or both set.
        /// </summary>
        private static ElledorIconSetsControl DefaultIconSetsControl;
        private static Popup popupWindow;

        private ElledorEditorToggleButton currentButton;
        private ApplyIconSetDelegate applyMethod;
        private ElledorIconSet currentIconSet;
        /// <summary>
        /// Becomes true once BuildAsync has filled the grid, so reopening the same instance does
        /// not add the images a second time.
        /// </summary>
        private bool isInit = false;
        #endregion
        
        #region Methods
        /// <summary>
        /// Private, so instances come only from Show.
        /// </summary>
        private ElledorIconSetsControl()
        {
            InitializeComponent();

            if (DesignMode.DesignModeEnabled) return;

            this.Localize();
        }

        internal static void Show(ElledorEditorToggleButton button, ApplyIconSetDelegate applyMethod)
        {
            // The button's Tag must hold an ElledorIconSet; any other value makes this cast throw
            // before a popup is created.
            ElledorIconSet iconSet = (ElledorIconSet)button.Tag;

            if (popupWindow == null)
            {
                DefaultIconSetsControl = new ElledorIconSetsControl();
                popupWindow = new Popup()
                {
                    ChildTransitions = new TransitionCollection
                    {
                        new EntranceThemeTransition()
                    },
                    IsLightDismissEnabled = true,
                    Child = DefaultIconSetsControl
                };

                popupWindow.Opened += DefaultIconSetsControl.PopupWindowOpened;
                popupWindow.Closed += DefaultIconSetsControl.PopupWindowClosed;
            }

            // These fields are overwritten on every call, so OK and Close always act on the most
            // recently shown button.
            DefaultIconSetsControl.applyMethod = applyMethod;
            DefaultIconSetsControl.currentButton = button;
            DefaultIconSetsControl.currentIconSet = iconSet;

            ElledorPopupHelper.ShowPopup(popupWindow, button, DefaultIconSetsControl);
            popupWindow.IsOpen = true;
        }

        /// <summary>
        /// After this runs, the next Show builds a new instance whose isInit is false, so the grid
        /// is rebuilt on its first open.
        /// </summary>
        internal static void Collect()
        {
            if (popupWindow == null) return;

            popupWindow.Opened -= DefaultIconSetsControl.PopupWindowOpened;
            popupWindow.Closed -= DefaultIconSetsControl.PopupWindowClosed;

            DefaultIconSetsControl.currentButton = null;
            DefaultIconSetsControl.applyMethod = null;
            popupWindow = null;
            DefaultIconSetsControl = null;
        }


        private void Localize()
        {
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }

        /// <summary>
        /// Adds one image per icon set in the array order, which is the display order. Each image's
        /// Tag keeps the enum value, so the set can be matched and read back later. The resource
        /// path comes from the enum name, so Flags3 loads Images/Conditions/Flags3.png.
        /// </summary>
        private async Task BuildAsync()
        {
            var iconSets = new ElledorIconSet[]
            {
                ElledorIconSet.ArrowsColored3,
                ElledorIconSet.ArrowsGray3,
                ElledorIconSet.ArrowsColored4,
                ElledorIconSet.ArrowsGray4,
                ElledorIconSet.ArrowsColored5,
                ElledorIconSet.ArrowsGray5,
                ElledorIconSet.TrafficLights4,
                ElledorIconSet.Flags3,
                ElledorIconSet.SymbolsUncircled3,
                ElledorIconSet.SymbolsCircled3,
                ElledorIconSet.TrafficLightsRimmed3,
                ElledorIconSet.TrafficLights3,
                ElledorIconSet.Triangles3,
                ElledorIconSet.Signs3,
                ElledorIconSet.RedToBlack4,
                ElledorIconSet.Ratings3,
                ElledorIconSet.Quarters5,
                ElledorIconSet.Ratings4,
                ElledorIconSet.QuartersGreen5,
                ElledorIconSet.Ratings5,
                ElledorIconSet.QuartersRed5,
                ElledorIconSet.Stars3,
                ElledorIconSet.Squares5,
                ElledorIconSet.Stars5,
                ElledorIconSet.Latin4
            };

            foreach (var iconSet in iconSets)
            {
                var iconSetUrl = $"ms-appx:///Stimulsoft.Report.Design.RT/Images/Conditions/{iconSet}.png";

                var image = new Image
                {
                    Source = new BitmapImage(new Uri(iconSetUrl, UriKind.RelativeOrAbsolute)),
                    Stretch = Stretch.None,
                    Width = 180,
                    Height = 50,
                    Tag = iconSet
                };

                gridViewIconSets.Items.Add(image);
            }

            this.isInit = true;

            // This is the method's only await; it yields briefly before control returns to
            // PopupWindowOpened.
            await Task.Delay(10);
        }

        private async void PopupWindowOpened(object sender, object e)
        {
            if (!this.isInit)
            {
                var busyIndicator = new ProgressRing()
                {
                    Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"]
                };

                rootGrid.Children.Add(busyIndicator);

                // The grid is built only on the first open of this instance, with a progress ring
                // shown until it finishes.
                await ElledorIconSetsControl.DefaultIconSetsControl.BuildAsync();

                busyIndicator.IsActive = false;
                rootGrid.Children.Remove(busyIndicator);
                gridViewIconSets.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }

            // Finds the image whose Tag matches the button's current set. If none matches,
            // currentImage stays null and the selection is set to null.
            Image currentImage = null;
            foreach (Image image in gridViewIconSets.Items)
            {
                if ((ElledorIconSet)image.Tag == currentIconSet)
                {
                    currentImage = image;
                    break;
                }
            }
            gridViewIconSets.SelectedItem = currentImage;
            gridViewIconSets.ScrollIntoView(currentImage);
        }

        private void PopupWindowClosed(object sender, object e)
        {
            // Unchecks the button whether the popup closed through OK, Cancel or a light dismiss.
            this.currentButton.IsChecked = false;
            this.currentButton = null;
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Reads the selected image's Tag. This assumes an item is selected, which
            // IconSetsSelectionChanged tries to keep true.
            var iconSet = (ElledorIconSet)((Image)gridViewIconSets.SelectedItem).Tag;
            this.currentButton.Tag = iconSet;
            this.currentButton.Content = ElledorIconSetConditionZoneControl.GetIconSet(iconSet);
            this.applyMethod(iconSet);
            // Closing raises PopupWindowClosed, which clears currentButton, so this must stay
            // after every use of currentButton above.
            popupWindow.IsOpen = false;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            popupWindow.IsOpen = false;
        }

        private void IconSetsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Falls back to the first icon set whenever the selection becomes empty.
            if (gridViewIconSets.SelectedItem == null) gridViewIconSets.SelectedIndex = 0;
        }
        #endregion
    }
}
