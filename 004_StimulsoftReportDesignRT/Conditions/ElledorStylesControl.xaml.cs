/*
 * Shows a single shared popup for picking a style, created on first use and reused afterwards.
 * Show stores the caller's designer, callback, toggle button and current style name on the shared
 * control, then opens the popup. On open, the list is rebuilt only when the report's style count
 * differs from the count at the last build, and then the current style is selected. OK passes the
 * chosen style, or null for the first "none" entry, to the callback. Closing unchecks the button,
 * and Collect drops the shared instances so the next Show builds fresh ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.Drawing;

using Stimulsoft.Report;
using Stimulsoft.Report.Design.RT.Styles;
using Windows.ApplicationModel;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Animation;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using System.Threading.Tasks;


namespace Stimulsoft.Report.Design.RT.Conditions
{
    /// <summary>
    /// Interaction logic for ElledorStylesControl.xaml
    /// </summary>
    internal sealed partial class ElledorStylesControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Shared by every caller; null means the popup has not been created yet or was released by
        /// Collect.
        /// </summary>
        private static Popup popupWindow;
        private static ElledorStylesControl DefaultStylesControl;
        private ElledorDesignerControl designerControl;
        private ApplyNewValueDelegate applyMethod;
        private ElledorEditorToggleButton currentButton;
        private string currentStyleName;
        /// <summary>
        /// Starts at -1 so the first open always builds, since a style count is never negative.
        /// With 3 report styles, 3 is stored and later opens skip the rebuild until the count
        /// changes, for example to 4.
        /// </summary>
        private int countStyles = -1;
        #endregion

        #region Methods
        internal static void Show(ElledorDesignerControl designerControl, ElledorEditorToggleButton button, string styleName, ApplyNewValueDelegate applyMethod)
        {
            if (popupWindow == null)
            {
                DefaultStylesControl = new ElledorStylesControl() { designerControl = designerControl };

                popupWindow = new Popup()
                {
                    ChildTransitions = new TransitionCollection() { new EntranceThemeTransition() },
                    IsLightDismissEnabled = true,
                    Child = DefaultStylesControl
                };

                // These handlers are attached once, when the popup is created, and Collect
                // detaches them.
                popupWindow.Opened += DefaultStylesControl.PopupWindowOpened;
                popupWindow.Closed += DefaultStylesControl.PopupWindowClosed;
            }

            // Per-call state is overwritten on every Show, so the reused control always answers
            // the latest caller.
            DefaultStylesControl.designerControl = designerControl;
            DefaultStylesControl.applyMethod = applyMethod;
            DefaultStylesControl.currentButton = button;
            DefaultStylesControl.currentStyleName = styleName;

            ElledorPopupHelper.ShowPopup(popupWindow, button, DefaultStylesControl);
            // Opening raises Opened, which does the rebuild and selection using the fields set
            // above.
            popupWindow.IsOpen = true;                     
        }

        /// <summary>
        /// After this, the next Show creates a new control and popup, which starts again with
        /// countStyles at -1.
        /// </summary>
        internal static void Collect()
        {
            if (popupWindow == null) return;
            popupWindow.Opened -= DefaultStylesControl.PopupWindowOpened;
            popupWindow.Closed -= DefaultStylesControl.PopupWindowClosed;
            DefaultStylesControl.currentButton = null;
            DefaultStylesControl.applyMethod = null;
            popupWindow = null;
            DefaultStylesControl = null;
        }

        private void Localize()
        {
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }

        private ElledorStylesControl()
        {
            InitializeComponent();

            if (DesignMode.DesignModeEnabled) return;
            Localize();
        }

        /// <summary>
        /// Item 0 is always the placeholder Border. Report styles come next, then designer-option
        /// styles. The code after it casts every item from index 1 onwards to Grid and reads its
        /// Tag as the style.
        /// </summary>
        private async Task BuildStyleAsync()
        {
            this.gridViewStyles.Items.Clear();

            #region Create Empty Block
            var tbEmpty = new TextBlock();
            tbEmpty.FontWeight = FontWeights.SemiLight;
            tbEmpty.VerticalAlignment = VerticalAlignment.Center;
            tbEmpty.HorizontalAlignment = HorizontalAlignment.Center;
            tbEmpty.FontSize = 13;
            tbEmpty.Margin = new Thickness(0, 0, 3, 2);
            tbEmpty.Foreground = (Windows.UI.Xaml.Media.Brush)Windows.UI.Xaml.Application.Current.Resources["office15Foreground"];
            tbEmpty.IsHitTestVisible = false;
            tbEmpty.Text = string.Format("[{0}]", ElledorLocalization.Get("PropertyEnum", "ChartAxesTicksNone"));

            var border = new Border();
            border.Width = 200;
            border.Height = 50;
            border.Background = (Windows.UI.Xaml.Media.Brush)Windows.UI.Xaml.Application.Current.Resources["office15GridViewBackground"];
            border.Child = tbEmpty;

            this.gridViewStyles.Items.Add(border); ;
            #endregion

            // The stored count includes report styles of any kind, although only ElledorStyle
            // entries are listed below. A change that keeps the count the same does not trigger a
            // rebuild.
            this.countStyles = this.designerControl.Report.Styles.Count;

            foreach (ElledorBaseStyle style in this.designerControl.Report.Styles)
            {
                if (!(style is ElledorStyle))
                    continue;

                var grid = ElledorStyleControlCreater.GetControl(style, false);
                grid.Width = 200;
                grid.MinHeight = 50;
                this.gridViewStyles.Items.Add(grid);
            }

            // Designer-option styles are added without the ElledorStyle filter used for report
            // styles.
            foreach (ElledorBaseStyle style in ElledorOptions.Designer.Styles)
            {
                var grid = ElledorStyleControlCreater.GetControl(style, false);
                grid.Width = 200;
                grid.MinHeight = 50;
                this.gridViewStyles.Items.Add(grid);
            }

            await Task.Delay(100);
        }
        #endregion

        #region Handlers
        async private void PopupWindowOpened(object sender, object e)
        {
            // designerControl is null again after each rebuild, but Show sets it before every
            // open, so this check runs every time the popup is shown through Show.
            if (this.designerControl != null && this.countStyles != this.designerControl.Report.Styles.Count)
            {
                ProgressRing progress;
                // The ring stays in rootGrid only while the build is awaited.
                this.rootGrid.Children.Add(progress = new ProgressRing()
                {
                    Style = (Windows.UI.Xaml.Style)Windows.UI.Xaml.Application.Current.Resources["ElledorProgressRingStyle"]
                });

                await DefaultStylesControl.BuildStyleAsync();

                this.designerControl = null;

                this.gridViewStyles.Visibility = Windows.UI.Xaml.Visibility.Visible;
                progress.IsActive = false;
                this.rootGrid.Children.Remove(progress);
            }

            if (!string.IsNullOrEmpty(this.currentStyleName))
            {
                // Starts at 1 to skip the placeholder Border, which is not a Grid. If a name
                // appears in both the report and the designer options, the earlier report entry is
                // chosen.
                for (int index = 1; index < this.gridViewStyles.Items.Count; index++)
                {
                    var grid = (Grid)this.gridViewStyles.Items[index];
                    if (((ElledorBaseStyle)grid.Tag).Name == currentStyleName)
                    {
                        this.gridViewStyles.SelectedIndex = index;                                        
                        this.currentStyleName = null;
                        return;
                    }
                }
            }

            // Used when no name was given or no item matched, and it selects the "none" entry.
            this.gridViewStyles.SelectedIndex = 0;
            this.currentStyleName = null;
        }

        private void PopupWindowClosed(object sender, object e)
        {
            // currentButton comes from Show. Unchecking it returns the toggle to its normal state
            // however the popup was dismissed.
            currentButton.IsChecked = false;
            currentButton = null;
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            ElledorBaseStyle style = null;
            // Index 0 is the placeholder, so in that case null reaches the callback to mean "no
            // style".
            if (this.gridViewStyles.SelectedIndex != 0)
            {
                var grid = (Grid)this.gridViewStyles.Items[this.gridViewStyles.SelectedIndex];
                style = (ElledorBaseStyle)grid.Tag;
            }
            applyMethod(style);
            popupWindow.IsOpen = false;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            popupWindow.IsOpen = false;
        }
        #endregion

        private void StylesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This keeps some item always selected, so ButtonOkClick never reads an index of -1.
            if (this.gridViewStyles.SelectedItem == null) this.gridViewStyles.SelectedIndex = 0;
        }
    }
}
