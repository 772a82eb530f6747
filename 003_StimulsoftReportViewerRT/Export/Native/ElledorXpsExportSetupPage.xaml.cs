/*
 * Export settings page reached by navigation with an object array holding the viewer, the export
 * service and the report. The constructor builds the header, localizes the text and restores the
 * open-after-export toggle from settings saved under the page Name. On export, the page asks the
 * service for a file stream, shows the viewer's progress bar, and runs the export with the chosen
 * page range and toggle. After a successful export, it saves the toggle and navigates back. A
 * failed export shows the error and keeps the page open.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;
using System;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.ApplicationModel;
using Windows.Storage;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed partial class ElledorXpsExportSetupPage
    {
        #region Fields
        private readonly ElledorPageHeader headerControl;
        private ElledorViewerControl viewerControl;
        private ElledorExportService exportService;
        private ElledorReport report;
        #endregion

        #region Methods
#pragma warning disable 1591

        /// <summary>
        /// Disables the app bar, page range and toggle while work is pending. The
        /// useDictionaryPanel flag is not read here.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            appBar.IsEnabled = false; ;
            pagesRange.IsEnabled = false;
            checkBoxOpenAfterExport.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            appBar.IsEnabled = true;
            pagesRange.IsEnabled = true;
            checkBoxOpenAfterExport.IsEnabled = true;
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Export", "title");
            AutomationProperties.SetName(buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(buttonExport, ElledorLocalization.Get("Buttons", "Export"));
            this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport");
            this.checkBoxOpenAfterExport.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn");
            this.checkBoxOpenAfterExport.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff");
        }

        /// <summary>
        /// The parameter must be an object[] with the viewer, service and report at indexes 0, 1
        /// and 2. Any other shape throws InvalidCastException or IndexOutOfRangeException.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var objs = (object[])e.Parameter;
            this.viewerControl = (ElledorViewerControl) objs[0];
            this.exportService = (ElledorExportService) objs[1];
            this.report = (ElledorReport) objs[2];
            // The page range starts at the report's current print page.
            this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
        }

        protected override void GoBack()
        {
            // Navigation goes through the viewer's own root frame, not this page's Frame.
            this.viewerControl.rootFrame.GoBack();
        }

        private void SaveSettings()
        {
            // The key pairs the page Name with "OpenAfterExport", the same pair the constructor
            // reads back.
            ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
        }
        #endregion

        #region Handlers
#pragma warning disable 1998
        private async void buttonHelpClick(object sender, RoutedEventArgs e) => await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/exports_formats_with_fixed_page_layout_xps.htm");

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            // The stream request is named after the report. A null result ends the handler with
            // nothing exported.
            var sFile = await this.exportService.GetFileStream(this.report.ReportName);
            if (sFile != null)
            {
                // The export branch runs only when the service is an ElledorPpt2007ExportService.
                // For any other service, the click does nothing after the stream request.
                var srv = this.exportService as ElledorPpt2007ExportService;
                if (srv != null)
                {
                    this.viewerControl.ShowProgressBar();
                    var setting = new ElledorPpt2007ExportSettings
                    {
                        PageRange = this.pagesRange.GetPagesRange(),
                        OpenAfterExport = this.checkBoxOpenAfterExport.IsOn
                    };
                    // The finally block hides the progress bar on both paths. The early return in
                    // catch skips SaveSettings and GoBack, so the user stays on the page with
                    // their choices intact.
                    try
                    {
                        await srv.ExportPowerPointAsync(this.report, sFile, setting);
                    }
                    catch (Exception ex)
                    {
                        ElledorExceptionProvider.Show(ex);
                        return;
                    }
                    finally
                    {
                        this.viewerControl.HideProgressBar();
                    }
                    // Settings are saved only after the export succeeds, before leaving the page.
                    this.SaveSettings();
                    this.GoBack();
                }
            }
        }
#pragma warning restore 1591
        #endregion

        #region  Constructors

        public ElledorXpsExportSetupPage()
        {
            this.InitializeComponent();
            // In the designer the constructor stops here, so headerControl stays null and nothing
            // is localized.
            if (DesignMode.DesignModeEnabled)
                return;

            // Name is set before the settings read below, because it forms the settings key.
            this.Name = "XpsExportSetupPage";
            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            // Inserting at index 0 places the header ahead of the XAML-defined children of
            // gridRoot.
            this.gridRoot.Children.Insert(0, this.headerControl);
            this.Localize();
            // When no value has been saved, the toggle defaults to off.
            checkBoxOpenAfterExport.IsOn = ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
        }
        #endregion
    }
}
