/*
 * Sets up CSV export of a report. The constructor restores the separator and the two toggles from
 * stored settings, adds the page header and localizes the labels. Navigation to the page must pass
 * an object array holding the viewer control, the CSV export service and the report, in that
 * order. The export handler uses these fields to ask for a target file, build export settings from
 * the controls and run the export behind a progress bar. Only after a successful export does it
 * save the current choices and go back.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed partial class ElledorCsvExportSetupPage : ElledorPageBase
    {
        #region Fields

        private readonly ElledorPageHeader headerControl;

        private ElledorViewerControl viewerControl;

        private Report.Export.ElledorCsvExportService exportService;

        private Report.ElledorReport report;
        #endregion



        #region Methods

        public ElledorCsvExportSetupPage()
        {
            this.InitializeComponent();

            // In design mode the constructor returns here, before any settings are read and before
            // the header is created, so headerControl stays null.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            // Name is the key under which the page's settings are stored and read back, so it must
            // be set before the GetStr and GetBool calls below.
            this.Name = "CsvExportSetupPage";

            // When no separator is stored yet, the default is the current culture's list
            // separator, for example a comma under en-US.
            this.textBoxSeparator.Text = ElledorSettings.GetStr(this.Name, "Separator", CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            this.checkBoxSkipColumnHeaders.IsOn = ElledorSettings.GetBool(this.Name, "SkipColumnHeaders", false);
            this.checkBoxOpenAfterExport.IsOn = ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);


            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;

            // Inserting at index 0 makes the header the first child of the root grid.
            this.gridRoot.Children.Insert(0, this.headerControl);

            // Localize sets the header's title, so it has to run after headerControl is created.
            this.Localize();
        }

        private void SaveSettings()
        {
            ElledorSettings.Set(this.Name, "Separator", this.textBoxSeparator.Text);
            ElledorSettings.Set(this.Name, "SkipColumnHeaders", this.checkBoxSkipColumnHeaders.IsOn);
            ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Export", "title");

            this.expanderExportSettings.Text = ElledorLocalization.Get("Export", "Settings");
            this.labelSeparator.Text = ElledorLocalization.Get("Export", "Separator");
            this.checkBoxSkipColumnHeaders.Header = ElledorLocalization.Get("Export", "SkipColumnHeaders");
            this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport", 7);
            this.checkBoxSkipColumnHeaders.OnContent = this.checkBoxOpenAfterExport.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn");
            this.checkBoxSkipColumnHeaders.OffContent = this.checkBoxOpenAfterExport.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff");

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonExport, ElledorLocalization.Get("Buttons", "Export"));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The cast and the three index reads throw if the parameter is not an object array of
            // at least three items of the expected types.
            var details = (object[])e.Parameter;

            this.viewerControl = (ElledorViewerControl)details[0];
            this.exportService = (Report.Export.ElledorCsvExportService)details[1];
            this.report = (Report.ElledorReport)details[2];

            // The page range control starts at the report's current print page.
            this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
        }

        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/exports_data_csv.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            var file = await this.exportService.GetFileStream(this.report.ReportName);
            // A null file means no target was chosen, so nothing is exported, saved or navigated.
            if (file == null)
                return;

            this.viewerControl.ShowProgressBar();

            var settings = new Report.Export.ElledorCsvExportSettings
            {
                PageRange = this.pagesRange.GetPagesRange(),
                Separator = this.textBoxSeparator.Text,
                SkipColumnHeaders = this.checkBoxSkipColumnHeaders.IsOn,
                OpenAfterExport = this.checkBoxOpenAfterExport.IsOn
            };

            try
            {
                await this.exportService.ExportCsvAsync(this.report, file, settings);
            }
            catch (Exception ex)
            {
                // On failure the error is shown, and the return skips saving settings and going
                // back. The finally block still hides the progress bar.
                ElledorExceptionProvider.Show(ex);
                return;
            }
            finally
            {
                this.viewerControl.HideProgressBar();
            }

            // Settings are persisted only after a successful export.
            this.SaveSettings();

            this.GoBack();
        }

        protected override void BlockPage(bool useDictionaryPanel)
        {
            // The useDictionaryPanel argument is ignored. Blocking only disables the app bar and
            // the scrollable settings content.
            this.appBar.IsEnabled = false;
            this.scrollViewer.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.appBar.IsEnabled = true;
            this.scrollViewer.IsEnabled = true;
        }
        #endregion
    }
}
