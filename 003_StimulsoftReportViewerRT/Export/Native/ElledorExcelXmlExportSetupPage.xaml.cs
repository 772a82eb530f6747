/*
 * Lets the user pick a page range and whether to open the file afterwards, then runs an Excel XML
 * export of a report through an export service. The page receives the viewer, the export service
 * and the report as navigation parameters, and it pre-selects the report's current print page. It
 * restores the open-after-export toggle from settings stored under the page name. Exporting asks
 * the service for a target file and shows the viewer's progress bar while the export runs. The
 * toggle is saved and the page navigates back only when the export succeeds.
 */
using System;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Report.Export;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Report;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed partial class ElledorExcelXmlExportSetupPage
    {
        private readonly Controls.RT.Controls.ElledorPageHeader headerControl;

        private ElledorViewerControl viewerControl;
        private ElledorExcelXmlExportService exportService;
        private ElledorReport report;

        public ElledorExcelXmlExportSetupPage()
        {
            this.InitializeComponent();
            // In the designer everything below is skipped, so the header is never created and no
            // stored setting is read.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            // The name is also the settings key read below and written in SaveSettings, so
            // changing it would lose previously stored preferences.
            this.Name = "ExcelXmlExportSetupPage";

            #region Header

            this.headerControl = new Controls.RT.Controls.ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            // Inserting at index 0 places the header ahead of the page's other content in
            // gridRoot.
            this.gridRoot.Children.Insert(0, this.headerControl);

            #endregion

            // This must run after the header exists, because Localize sets the header's title.
            this.Localize();
            this.checkBoxOpenAfterExport.IsOn = ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
        }

        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.appBar.IsEnabled = false;
            this.pagesRange.IsEnabled = false;
            this.checkBoxOpenAfterExport.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.appBar.IsEnabled = true;
            this.pagesRange.IsEnabled = true;
            this.checkBoxOpenAfterExport.IsEnabled = true;
        }

        private void SaveSettings()
        {
            ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Export", "title");

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonExport, ElledorLocalization.Get("Buttons", "Export"));

            this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport", 7);
            this.checkBoxOpenAfterExport.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn");
            this.checkBoxOpenAfterExport.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The parameter must be an object array ordered as viewer, export service, report; any
            // other shape or order fails with an invalid cast.
            var parameters = (object[])e.Parameter;
            this.viewerControl = (ElledorViewerControl)parameters[0];
            this.exportService = (ElledorExcelXmlExportService)parameters[1];
            this.report = (ElledorReport)parameters[2];

            // The page range starts at the page the report is currently printing.
            this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
        }

        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/exports_spreadsheets_exce_excel_xml.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            GoBack();
        }

        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            // A null result means no target file was obtained, so the method returns without
            // showing progress or exporting.
            var file = await this.exportService.GetFileStream(this.report.ReportName);
            if (file == null) return;

            this.viewerControl.ShowProgressBar(null);
            var settings = new ElledorExcelXmlExportSettings
            {
                PageRange = this.pagesRange.GetPagesRange(),
                OpenAfterExport = this.checkBoxOpenAfterExport.IsOn
            };
            try
            {
                await this.exportService.ExportExcelAsync(this.report, file, settings);
            }
            catch (Exception ex)
            {
                // On failure the error is shown and the page stays open without saving the toggle;
                // the finally block still hides the progress bar.
                ElledorExceptionProvider.Show(ex);
                return;
            }
            finally
            {
                this.viewerControl.HideProgressBar();
            }

            // This is reached only after a successful export, so the stored preference reflects an
            // export that actually ran.
            this.SaveSettings();
            this.GoBack();
        }
    }
}
