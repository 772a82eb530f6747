/*
 * Shows a shared popup where the user types a page number, checks it against the page count and
 * hands it to a caller-supplied callback. The first call to Show creates one control and its
 * light-dismiss popup, and later calls reuse that instance. Each call overwrites the page count,
 * the toggle button and the callback before opening. Any close unchecks the toggle button that
 * opened it. Collect drops the shared instance, so the next Show builds a new one.
 */
namespace Stimulsoft.Report.Viewer.RT
{
    using System.Runtime.InteropServices.WindowsRuntime;

    using Windows.ApplicationModel;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;

    using Stimulsoft.Controls.RT;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Controls.RT.Helpers;
    using Stimulsoft.Helper.RT.Helpers;
    using Stimulsoft.Base.Localization;

    internal sealed partial class ElledorGotoPageControl : UserControl
    {
        #region class ApplyNewPageValueMethod
        /// <summary>
        /// Called from the OK handler only with a value already checked to be between 1 and the
        /// page count.
        /// </summary>
        public delegate void ApplyNewPageValueMethod(int value);
        #endregion

        #region Methods
        private ElledorGotoPageControl()
        {
            InitializeComponent();
            if (DesignMode.DesignModeEnabled) return;

            this.textBoxCurrentPage.InputScope = ElledorInputScopeHelpers.Number;
            Localize();
        }

        /// <summary>
        /// Refills the page count label and the text box on every call and hides any error left
        /// from the last use, because the control instance is shared.
        /// </summary>
        public static void Show(RibbonToggleButton button, int numberOfPages, int currentPage, ApplyNewPageValueMethod applyMethod)
        {
            if (gotoPageControl == null)
            {
                gotoPageControl = new ElledorGotoPageControl();
                gotoPageControl.popupWindow = new Popup
                {
                    IsLightDismissEnabled = true,
                    Child = gotoPageControl,
                    ChildTransitions = new TransitionCollection { new EntranceThemeTransition() }
                };

                gotoPageControl.popupWindow.Closed += gotoPageControl.PopupWindowClosed;
            }

            gotoPageControl.numberOfPages = numberOfPages;
            gotoPageControl.currentButton = button;
            gotoPageControl.applyMethod = applyMethod;
            gotoPageControl.labelPagesCount.Text = numberOfPages.ToString();
            gotoPageControl.textBoxCurrentPage.Text = currentPage.ToString();
            gotoPageControl.textBoxCurrentPage.ShowError = Visibility.Collapsed;
            
            var rect = ElledorGlobalHelper.GetElementRect(button);

            // Treats the popup as 300 pixels wide. With the button at left 900, width 40 and a
            // window 1100 wide, 900 + 300 overflows, so the offset becomes 900 - 300 + 40 = 640
            // and the popup's right edge lines up with the button's right edge.
            if (rect.X + 300 < Window.Current.Bounds.Width)
                gotoPageControl.popupWindow.HorizontalOffset = rect.Left;
            else
                gotoPageControl.popupWindow.HorizontalOffset = rect.Left - 300 + rect.Width;

            gotoPageControl.popupWindow.VerticalOffset = rect.Bottom;
            
            gotoPageControl.popupWindow.IsOpen = true;
        }

        /// <summary>
        /// Clearing the static field makes the next Show create a fresh control and popup.
        /// </summary>
        internal static void Collect()
        {
            if (gotoPageControl == null) return;

            gotoPageControl.popupWindow = null;
            gotoPageControl = null;
        }

        public void Localize()
        {
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
            this.labelPage.Text = ElledorLocalization.Get("A_WebViewer", "Page") + ":";
            this.labelOf.Text = ElledorLocalization.Get("A_WebViewer", "PageOf");
        }

        /// <summary>
        /// Empty text, non-numeric text and numbers outside 1..numberOfPages all reach the error
        /// line. With 12 pages, "13" shows the error and keeps the popup open, while "5" calls
        /// applyMethod(5) and closes it.
        /// </summary>
        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            textBoxCurrentPage.ShowError = Visibility.Collapsed;

            int value;
            if (this.textBoxCurrentPage.Text.Length == 0 || !int.TryParse(this.textBoxCurrentPage.Text, out value))
            {                
            }
            else if (value >= 1 && value <= this.numberOfPages)
            {
                this.applyMethod(value);
                this.popupWindow.IsOpen = false;
                return;
            }

            this.textBoxCurrentPage.ShowError = Visibility.Visible;            
        }

        /// <summary>
        /// Runs after OK, Cancel or a light dismiss, so the ribbon toggle returns to unchecked
        /// however the popup was closed.
        /// </summary>
        private void PopupWindowClosed(object sender, object e)
        {
            if (this.currentButton != null)
            {
                this.currentButton.IsChecked = false;
                this.currentButton = null;
            }
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.popupWindow.IsOpen = false;
        }
        #endregion

        #region Fields
        private Popup popupWindow;
        private ApplyNewPageValueMethod applyMethod;
        private RibbonToggleButton currentButton;
        private int numberOfPages = 0;
        /// <summary>
        /// The one instance that Show reuses and Collect clears.
        /// </summary>
        private static ElledorGotoPageControl gotoPageControl;
        #endregion
    }
}
