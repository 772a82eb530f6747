/*
 * Report setup page. On arrival it takes the designer control from the navigation parameter, saves
 * the designer's right-panel state, locks the designer, localizes its texts and checks the
 * description tab. Two tab buttons switch the inner frame between the two setup pages, and each
 * page gets the report as its parameter. Going back first asks the current inner page to save its
 * state and then returns the designer. Leaving restores the saved panel state and unlocks the
 * designer.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.RT.HelpOnline;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Design.RT.Pages
{
    internal sealed partial class ElledorReportSetupPage : ElledorPageBase
    {
        internal readonly ElledorPageHeader headerControl;
        private ElledorDesignerControl designerControl;
        private ElledorReport report;
        private ElledorDesignerRightPanelState lastDesignerPanelState;

        public ElledorReportSetupPage()
        {
            this.InitializeComponent();

            // In the XAML designer the header is not built, so headerControl stays null. Localize
            // and the block methods use it directly and so expect to run outside design mode.
            if (DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;

            // Inserted at index 0 so the header comes first among rootGrid's children.
            this.rootGrid.Children.Insert(0, this.headerControl);
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("FormReportSetup", "title");

            this.pageMain.Content = ElledorLocalization.Get("PropertyCategory", "MainCategory");
            this.pageDescription.Content = ElledorLocalization.Get("PropertyCategory", "DescriptionCategory");

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The navigation parameter must be an ElledorDesignerControl, or this cast throws
            // InvalidCastException.
            this.designerControl = (ElledorDesignerControl)e.Parameter;
            this.report = this.designerControl.Report;

            // The state is saved before locking so OnNavigatedFrom can put the panel back as it
            // was.
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();

            this.Localize();

            // Makes the description tab the first selection each time the page is entered.
            this.pageDescription.IsChecked = true;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        protected override void GoBack()
        {
            ((IElledorEditorPage)this.rootFrame.Content).SaveState();
            this.designerControl.GoBack();
        }

        protected override void BlockPage(bool useDictionaryPanel)
        {
            // Header, tabs and inner frame are disabled together so nothing on the page accepts
            // input while it is blocked.
            this.headerControl.IsEnabled = false;
            this.pageMain.IsEnabled = false;
            this.pageDescription.IsEnabled = false;
            this.rootFrame.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.headerControl.IsEnabled = true;
            this.pageMain.IsEnabled = true;
            this.pageDescription.IsEnabled = true;
            this.rootFrame.IsEnabled = true;
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/reports_designer_ribbon_mode_2013_main_menu_dialog_report_setup.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        /// <summary>
        /// Shared handler for both tab buttons. The sender decides which setup page is loaded into
        /// rootFrame, and a sender that is neither button changes nothing.
        /// </summary>
        private void PagesChecked(object sender, RoutedEventArgs e)
        {   
            if (sender == this.pageMain)
            {
                this.rootFrame.Navigate(typeof(ElledorReportSetup1Page), this.report);
            }
            else if (sender == this.pageDescription)
            {
                this.rootFrame.Navigate(typeof(ElledorReportSetup2Page), this.report);
            }
        }
    }
}
