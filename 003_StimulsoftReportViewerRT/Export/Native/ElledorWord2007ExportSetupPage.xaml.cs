/*
 * Settings page for Word 2007 export: it restores the user's last choices from stored settings,
 * collects the page range and image options, and passes them to the export service together with a
 * target file. The viewer control, export service and report arrive as the navigation parameter in
 * OnNavigatedTo, and each export method relies on them being set by then. After a successful
 * export, the current choices are written back under the page's Name and the page navigates back.
 * If the export fails, the error is shown, and the page and the stored settings stay as they were.
 */
#pragma warning disable 1591

using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.RT.Exceptions;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed partial class ElledorWord2007ExportSetupPage : ElledorPageBase
    {
        #region Fields

        /// <summary>
        /// Assigned only in the constructor, after the design-mode check, so it stays null in the
        /// designer.
        /// </summary>
        private readonly ElledorPageHeader headerControl;

        #endregion

        #region Fields

        /// <summary>
        /// These three are filled from the navigation parameter in OnNavigatedTo and are null until
        /// then.
        /// </summary>
        private ElledorViewerControl viewerControl;
        private ElledorWord2007ExportService exportService;
        private ElledorReport report;

        #endregion

        #region Constructor

        public ElledorWord2007ExportSetupPage()
        {
            this.InitializeComponent();
            // Returns in the designer before any settings are read or any header is built.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            // The name is the key under which every setting of this page is read and written, so
            // it must match in the constructor and in SaveSettings.
            this.Name = "Word2007ExportSetupPage";

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            // Inserting at index 0 makes the header the first child of the root grid.
            this.gridRoot.Children.Insert(0, this.headerControl);

            this.comboBoxImageResolution.ItemsSource = new string[] { "10", "25", "50", "75", "100", "200", "300", "400", "500" };
            // Localize must run after the header exists, because it sets the header's title.
            this.Localize();


            this.checkBoxOpenAfterExport.IsOn = Controls.RT.ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
            // The stored value is an index into the list above, not a resolution. The default 4
            // selects "100".
            this.comboBoxImageResolution.SelectedIndex = Controls.RT.ElledorSettings.GetInt(this.Name, "ImageResolution", 4);
            // The quality is kept as a whole percent, for example 75, and is divided by 100 only
            // when the export settings are built.
            this.sliderImageQuality.Value = (double)Controls.RT.ElledorSettings.GetInt(this.Name, "ImageQuality", 75);
            this.checkBoxUsePageHeadersAndFooters.IsOn = Controls.RT.ElledorSettings.GetBool(this.Name, "UsePageHeadersAndFooters", false);
            this.checkboxRemoveEmptySpaceAtBottom.IsOn = Controls.RT.ElledorSettings.GetBool(this.Name, "RemoveEmptySpaceAtBottom", true);
        }

        #endregion

        #region Methods.Overrides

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

        protected override void Localize()
        {
            this.headerControl.Title = Stimulsoft.Base.Localization.ElledorLocalization.Get("Export", "title", true);
            this.expanderExportSettings.Text = Stimulsoft.Base.Localization.ElledorLocalization.Get("Export", "Settings", true);
            this.groupBoxImageQuality.Text = Stimulsoft.Base.Localization.ElledorLocalization.Get("Export", "ImageQuality", true);
            this.labelImageResolution.Text = Stimulsoft.Base.Localization.ElledorLocalization.Get("Export", "ImageResolution", true);
            this.checkBoxUsePageHeadersAndFooters.Header = Stimulsoft.Base.Localization.ElledorLocalization.Get("Export", "UsePageHeadersAndFooters", true);
            this.checkBoxUsePageHeadersAndFooters.OnContent = Stimulsoft.Base.Localization.ElledorLocalization.Get("FormFormatEditor", "nameOn", true);
            this.checkBoxUsePageHeadersAndFooters.OffContent = Stimulsoft.Base.Localization.ElledorLocalization.Get("FormFormatEditor", "nameOff", true);
            this.checkboxRemoveEmptySpaceAtBottom.Header = Stimulsoft.Base.Localization.ElledorLocalization.Get("Export", "RemoveEmptySpaceAtBottom", true); 
            // The remaining switches reuse the on/off captions of the first switch, so they must
            // be set after it.
            this.checkboxRemoveEmptySpaceAtBottom.OnContent = this.checkBoxUsePageHeadersAndFooters.OnContent;
            this.checkboxRemoveEmptySpaceAtBottom.OffContent = this.checkBoxUsePageHeadersAndFooters.OffContent;
            this.checkBoxOpenAfterExport.Header = Stimulsoft.Base.Localization.ElledorLocalization.GetEx("Export", "OpenAfterExport", 7);
            this.checkBoxOpenAfterExport.OnContent = this.checkBoxUsePageHeadersAndFooters.OnContent;
            this.checkBoxOpenAfterExport.OffContent = this.checkBoxUsePageHeadersAndFooters.OffContent;

            AutomationProperties.SetName(this.buttonHelp, Stimulsoft.Base.Localization.ElledorLocalization.Get("Buttons", "Help", true));
            AutomationProperties.SetName(this.buttonExport, Stimulsoft.Base.Localization.ElledorLocalization.Get("Buttons", "Export", true));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Expects an object array in the order viewer control, export service, report. Any
            // other shape throws on the casts.
            var obj = (object[])e.Parameter;
            this.viewerControl = (ElledorViewerControl)obj[0];
            this.exportService = (ElledorWord2007ExportService)obj[1];
            this.report = (ElledorReport)obj[2];
            // Starts the page-range control on the page the report is currently at.
            this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
        }

        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        private void SaveSettings()
        {
            Controls.RT.ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
            // Saves the selected index, matching how the constructor restores it.
            Controls.RT.ElledorSettings.Set(this.Name, "ImageResolution", this.comboBoxImageResolution.SelectedIndex);
            // The cast truncates, so a slider value of 75.6 is stored as 75.
            Controls.RT.ElledorSettings.Set(this.Name, "ImageQuality", (int)this.sliderImageQuality.Value);
            Controls.RT.ElledorSettings.Set(this.Name, "UsePageHeadersAndFooters", this.checkBoxUsePageHeadersAndFooters.IsOn);
            Controls.RT.ElledorSettings.Set(this.Name, "RemoveEmptySpaceAtBottom", this.checkboxRemoveEmptySpaceAtBottom.IsOn);
        }
        #endregion

        #region Handlers

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await Report.RT.HelpOnline.ElledorHelpProvider.ShowHelpViewerAsync("user-manual/exports_text_formats_word2007_2010.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            // A null result means no file is available, and the click does nothing.
            var file = await this.exportService.GetFileStream(this.report.ReportName);
            if (file != null)
            {
                // The progress bar is shown only once a file is available, and the finally block
                // below hides it on both success and failure.
                this.viewerControl.ShowProgressBar(null);

                // float.Parse turns the selected text into a number, for example "200" becomes
                // 200. The slider value 75 becomes 0.75 for ImageQuality.
                var settings = new ElledorWord2007ExportSettings
                {
                    PageRange = this.pagesRange.GetPagesRange(),
                    ImageResolution = float.Parse(this.comboBoxImageResolution.SelectedItem as string),
                    ImageQuality = (float)(this.sliderImageQuality.Value / 100),
                    OpenAfterExport = this.checkBoxOpenAfterExport.IsOn,
                    UsePageHeadersAndFooters = this.checkBoxUsePageHeadersAndFooters.IsOn,
                    RemoveEmptySpaceAtBottom = this.checkboxRemoveEmptySpaceAtBottom.IsOn
                };

                try
                {
                    await this.exportService.ExportWordAsync(this.report, file, settings);
                }
                catch (Exception ex)
                {
                    ElledorExceptionProvider.Show(ex);
                    // Returning here skips SaveSettings and GoBack, so a failed export keeps the
                    // page open with the stored settings unchanged.
                    return;
                }
                finally
                {
                    this.viewerControl.HideProgressBar();
                }

                // Settings are saved only after the export has finished without an exception.
                this.SaveSettings();

                this.GoBack();
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
