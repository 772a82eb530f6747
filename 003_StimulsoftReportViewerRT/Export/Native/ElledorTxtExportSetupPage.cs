/*
 * Collects the options for a plain-text report export and hands them to an export service. When
 * the page is built it fills the encoding and zoom lists and restores the last used choices from
 * stored settings. Navigation supplies the viewer, the export service and the report. On export
 * the service is asked for a target file, and the page turns the current UI state into a settings
 * object and runs the export behind the viewer's progress bar. Only after a successful export are
 * the choices saved and the page navigated back, so a cancelled or failed export leaves the stored
 * settings unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed partial class ElledorTxtExportSetupPage : ElledorPageBase
    {
        /// <summary>
        /// Created in the constructor and placed first in the root grid; it carries the page title
        /// and the back button.
        /// </summary>
        private readonly ElledorPageHeader headerControl;
        private ElledorViewerControl viewerControl;
        private ElledorTxtExportService exportService;
        private ElledorReport report;

        public ElledorTxtExportSetupPage()
        {
            this.InitializeComponent();

            // In design mode only the XAML is loaded, so the header, lists and stored values are
            // not set up.
            if (DesignMode.DesignModeEnabled)
                return;

            // The name is also the section key for every stored setting, so loading here and
            // saving in SaveSettings must use the same value.
            this.Name = "TxtExportSetupPage";
            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            this.gridRoot.Children.Insert(0, this.headerControl);
            
            this.Localize();

            // The order of these encodings matters because the settings store the selected index;
            // the default index 2 selects Utf8.
            this.comboBoxEncoding.ItemsSource = new[] { UnicodeEncoding.Utf16BE, UnicodeEncoding.Utf16LE, UnicodeEncoding.Utf8 };
            // Both zoom lists share these strings, which ZoomX and ZoomY parse back into factors;
            // index 3 is "100%".
            var zoomItems = new[] { "25%", "50%", "75%", "100%", "125%", "150%", "200%" };
            this.comboBoxZoomX.ItemsSource = zoomItems;
            this.comboBoxZoomY.ItemsSource = zoomItems;

            this.checkBoxOpenAfterExport.IsOn = ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
            this.checkBoxKillSpaceLines.IsOn = ElledorSettings.GetBool(this.Name, "KillSpaceLines", true);
            this.checkBoxPutFeedPageCode.IsOn = ElledorSettings.GetBool(this.Name, "PutFeedPageCode", true);
            this.checkBoxDrawBorder.IsOn = ElledorSettings.GetBool(this.Name, "DrawBorder", true);
            this.checkBoxCutLongLines.IsOn = ElledorSettings.GetBool(this.Name, "CutLongLines", true);
            // Zoom and encoding are stored as list indices, so reordering either list would change
            // what previously saved values select.
            this.comboBoxZoomX.SelectedIndex = ElledorSettings.GetInt(this.Name, "ZoomX", 3);
            this.comboBoxZoomY.SelectedIndex = ElledorSettings.GetInt(this.Name, "ZoomY", 3);
            this.comboBoxEncoding.SelectedIndex = ElledorSettings.GetInt(this.Name, "Encoding", 2);
        }

        /// <summary>
        /// Disables the app bar and the scroll viewer together so no option or command can be used
        /// while the page is blocked; UnblockPage re-enables the same two controls.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.appBar.IsEnabled = false;
            this.scrollViewer.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.appBar.IsEnabled = true;
            this.scrollViewer.IsEnabled = true;
        }

        #region Methods.Property

        /// <summary>
        /// Single wins if checked, then double; when neither is checked, including when simple is
        /// the checked one, the result is Simple.
        /// </summary>
        private ElledorTxtBorderType BorderType
        {
            get
            {
                if (this.radioButtonUnicodeSingle.IsChecked == true)
                    return ElledorTxtBorderType.UnicodeSingle;

                return this.radioButtonUnicodeDouble.IsChecked == true ? ElledorTxtBorderType.UnicodeDouble : ElledorTxtBorderType.Simple;
            }
        }

        /// <summary>
        /// Strips the percent sign, parses the number and scales it to a factor, so "150%" gives
        /// 150 and then 1.5; if parsing fails TryParse leaves 0, giving a factor of 0.
        /// </summary>
        private float ZoomX
        {
            get
            {
                float zoom;
                float.TryParse(((string)this.comboBoxZoomX.SelectedItem).Replace("%", string.Empty), out zoom);
                return zoom / 100;
            }
        }

        /// <summary>
        /// Same conversion as ZoomX, applied to the vertical zoom list, so "75%" gives 0.75.
        /// </summary>
        private float ZoomY
        {
            get
            {
                float zoom;
                float.TryParse(((string)this.comboBoxZoomY.SelectedItem).Replace("%", string.Empty), out zoom);
                return zoom / 100;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the same keys that the constructor reads, storing switch states as booleans and
        /// list choices as indices.
        /// </summary>
        private void SaveSettings()
        {
            ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
            ElledorSettings.Set(this.Name, "KillSpaceLines", this.checkBoxKillSpaceLines.IsOn);
            ElledorSettings.Set(this.Name, "PutFeedPageCode", this.checkBoxPutFeedPageCode.IsOn);
            ElledorSettings.Set(this.Name, "DrawBorder", this.checkBoxDrawBorder.IsOn);
            ElledorSettings.Set(this.Name, "CutLongLines", this.checkBoxCutLongLines.IsOn);
            ElledorSettings.Set(this.Name, "ZoomX", this.comboBoxZoomX.SelectedIndex);
            ElledorSettings.Set(this.Name, "ZoomY", this.comboBoxZoomY.SelectedIndex);
            ElledorSettings.Set(this.Name, "Encoding", this.comboBoxEncoding.SelectedIndex);
        }

        /// <summary>
        /// The four later toggles copy their on and off text from the kill-space-lines toggle, so
        /// that toggle must be localized first.
        /// </summary>
        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Export", "title", true);
            this.labelEncoding.Text = ElledorLocalization.Get("Export", "Encoding", true);
            this.groupBoxBorderType.Text = ElledorLocalization.Get("Export", "TxtBorderType", true);
            this.radioButtonSimple.Content = ElledorLocalization.Get("Export", "TxtBorderTypeSimple", true);
            this.radioButtonUnicodeSingle.Content = ElledorLocalization.Get("Export", "TxtBorderTypeSingle", true);
            this.radioButtonUnicodeDouble.Content = ElledorLocalization.Get("Export", "TxtBorderTypeDouble", true);
            this.checkBoxKillSpaceLines.Header = ElledorLocalization.Get("Export", "TxtKillSpaceLines", true);
            this.checkBoxKillSpaceLines.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn", true);
            this.checkBoxKillSpaceLines.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff", true);
            this.checkBoxPutFeedPageCode.Header = ElledorLocalization.Get("Export", "TxtPutFeedPageCode", true);
            this.checkBoxPutFeedPageCode.OnContent = this.checkBoxKillSpaceLines.OnContent;
            this.checkBoxPutFeedPageCode.OffContent = this.checkBoxKillSpaceLines.OffContent;
            this.checkBoxDrawBorder.Header = ElledorLocalization.Get("Export", "TxtDrawBorder", true);
            this.checkBoxDrawBorder.OnContent = this.checkBoxKillSpaceLines.OnContent;
            this.checkBoxDrawBorder.OffContent = this.checkBoxKillSpaceLines.OffContent;
            this.checkBoxCutLongLines.Header = ElledorLocalization.Get("Export", "TxtCutLongLines", true);
            this.checkBoxCutLongLines.OnContent = this.checkBoxKillSpaceLines.OnContent;
            this.checkBoxCutLongLines.OffContent = this.checkBoxKillSpaceLines.OffContent;
            this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport", 7);
            this.checkBoxOpenAfterExport.OnContent = this.checkBoxKillSpaceLines.OnContent;
            this.checkBoxOpenAfterExport.OffContent = this.checkBoxKillSpaceLines.OffContent;
            this.groupBoxZoom.Text = ElledorLocalization.GetEx("Export", "Zoom", 8);
            this.expanderExportSettings.Text = ElledorLocalization.Get("Export", "Settings", true);
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help", true));
            AutomationProperties.SetName(this.buttonExport, ElledorLocalization.Get("Buttons", "Export", true));
        }

        /// <summary>
        /// Relies on the viewer control set in OnNavigatedTo, so it only works after navigation has
        /// supplied the parameters.
        /// </summary>
        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        #endregion

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The parameter must be an object array holding the viewer control, the export service
            // and the report in that order; any other shape makes these casts throw.
            var param = (object[])e.Parameter;

            this.viewerControl = (ElledorViewerControl)param[0];
            this.exportService = (ElledorTxtExportService)param[1];
            this.report = (ElledorReport)param[2];

            // Starts the page range selection at the page the report is currently on.
            this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/exports_text_formats_txt.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        /// <summary>
        /// A null file from the service ends the handler without exporting, saving or navigating.
        /// </summary>
        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            var file = await this.exportService.GetFileStream(this.report.ReportName);

            if (file != null)
            {
                // The progress bar is shown only once a file exists; the finally block hides it
                // whether the export succeeds or throws.
                this.viewerControl.ShowProgressBar(null);

                // Every value is read from the controls at click time, so edits made before
                // pressing export take effect even though they are not yet stored.
                var settings = new ElledorTxtExportSettings
                {
                    PageRange = this.pagesRange.GetPagesRange(),
                    Encoding = (UnicodeEncoding)this.comboBoxEncoding.SelectedItem,
                    DrawBorder = this.checkBoxDrawBorder.IsOn,
                    BorderType = this.BorderType,
                    KillSpaceLines = this.checkBoxKillSpaceLines.IsOn,
                    PutFeedPageCode = this.checkBoxPutFeedPageCode.IsOn,
                    CutLongLines = this.checkBoxCutLongLines.IsOn,
                    ZoomX = this.ZoomX,
                    ZoomY = this.ZoomY,
                    OpenAfterExport = this.checkBoxOpenAfterExport.IsOn,
                };

                try
                {
                    await this.exportService.ExportTxtAsync(this.report, file, settings);
                }
                catch (Exception ex)
                {
                    // On failure the error is shown and the handler returns, so the settings are
                    // not saved and the page stays open for another try.
                    ElledorExceptionProvider.Show(ex);
                    return;
                }
                finally
                {
                    this.viewerControl.HideProgressBar();
                }

                // Saving happens only after a successful export, then the page returns to the
                // viewer.
                this.SaveSettings();

                this.GoBack();
            }
        }
    }
}
