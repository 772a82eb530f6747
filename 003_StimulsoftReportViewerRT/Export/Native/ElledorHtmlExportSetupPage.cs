/*
 * Backs a page that sets up HTML export of a report. The viewer navigates here passing its viewer
 * control, an export service and the report. The constructor fills the zoom, image-format and mode
 * lists, then restores the last choices from stored settings. On Export, the page asks the service
 * for a target file, builds export settings from the controls and runs the export behind a
 * progress bar. Choices are saved and the page navigates back only after a successful export; a
 * failure shows the exception and leaves the user on the page.
 */
using System;
using System.Runtime.CompilerServices;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;
using Stimulsoft.Report.Viewer.RT.Export.Native;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Automation;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed partial class ElledorHtmlExportSetupPage : ElledorPageBase
    {
        #region Fields
        private readonly ElledorPageHeader headerControl;
        private ElledorViewerControl viewerControl;
        private ElledorHtmlExportService exportService;
        private ElledorReport report;
        #endregion

        #region Properties        
        /// <summary>
        /// Strips the trailing percent sign and scales to a fraction, so "125%" becomes "125" and
        /// then 1.25. It needs a selected item, which the constructor provides by restoring an
        /// index.
        /// </summary>
        private float Zoom
        {
            get
            {
                string value = (string)comboBoxZoom.SelectedItem;
                value = value.Substring(0, value.Length - 1);
                return float.Parse(value) / 100f;
            }
        }

        private System.Drawing.Imaging.ImageFormat ImageFormat
        {
            get
            {
                return (System.Drawing.Imaging.ImageFormat)comboBoxImageFormat.SelectedItem;
            }
        }

        /// <summary>
        /// Items are the three modes assigned in the constructor, so the cast matches whatever is
        /// selected.
        /// </summary>
        private ElledorHtmlExportMode ExportMode
        {
            get
            {
                return (ElledorHtmlExportMode)comboBoxExportMode.SelectedItem;
            }
        }
        #endregion

        /// <summary>
        /// Disables the app bar and scroll viewer so options and commands cannot be used while the
        /// page is blocked; UnblockPage re-enables the same two controls.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            appBar.IsEnabled = false;
            scrollViewer.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            appBar.IsEnabled = true;
            scrollViewer.IsEnabled = true;
        }

        #region Methods
        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Export", "title");
            this.labelImageFormat.Text = ElledorLocalization.Get("Export", "ImageFormat");
            this.labelZoom.Text = ElledorLocalization.Get("Export", "Zoom");
            this.expanderExportSettings.Text = ElledorLocalization.Get("Export", "Settings");
            this.labelExportMode.Text = ElledorLocalization.Get("Export", "ExportMode");
            this.checkBoxAddPageBreaks.Header = ElledorLocalization.Get("Export", "AddPageBreaks");
            // Both toggle switches share the same on/off captions, taken from the FormFormatEditor
            // section.
            this.checkBoxOpenAfterExport.OnContent = this.checkBoxAddPageBreaks.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn");
            this.checkBoxOpenAfterExport.OffContent = this.checkBoxAddPageBreaks.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff");
            this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport");

            // Resets the mode to the first entry. In the constructor this runs before the stored
            // mode is applied, so the saved value still wins.
            this.comboBoxExportMode.SelectedIndex = 0;

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonExport, ElledorLocalization.Get("Buttons", "Export"));
        }
        
        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }         

        /// <summary>
        /// The navigation parameter must be an object array holding the viewer control, export
        /// service and report in that order; any other shape makes these casts throw.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var navParam = (object[])e.Parameter;
            this.viewerControl = (ElledorViewerControl)navParam[0];
            this.exportService = (ElledorHtmlExportService)navParam[1];
            this.report = (ElledorReport)navParam[2];
            // Seeds the page-range picker with the report's current print page.
            this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
        }

        /// <summary>
        /// Values are keyed by the page Name set in the constructor. List positions are stored
        /// rather than the values, so reordering the item arrays changes what saved indexes mean.
        /// </summary>
        private void SaveSettings()
        {
            ElledorSettings.Set(Name, "OpenAfterExport", checkBoxOpenAfterExport.IsOn);
            ElledorSettings.Set(Name, "Zoom", comboBoxZoom.SelectedIndex);
            ElledorSettings.Set(Name, "ImageFormat", comboBoxImageFormat.SelectedIndex);
            ElledorSettings.Set(Name, "ExportMode", comboBoxExportMode.SelectedIndex);
            ElledorSettings.Set(Name, "AddPageBreaks", checkBoxAddPageBreaks.IsOn);
        }
        #endregion

        #region Events                                                                
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync(@"online/user-manual/exports_web_documents_html.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            GoBack();
        }

        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            // A null result skips the whole export, and the page stays open.
            var file = await exportService.GetFileStream(this.report.ReportName);

            if (file != null)
            {
                this.viewerControl.ShowProgressBar(null);

                // Quality is fixed at High; the other fields come from the current control state.
                var exportSettings = new ElledorHtmlExportSettings()
                {
                    PageRange = pagesRange.GetPagesRange(),
                    Zoom = Zoom,
                    ImageFormat = ImageFormat,
                    ExportMode = ExportMode,
                    ExportQuality = ElledorHtmlExportQuality.High,
                    AddPageBreaks = checkBoxAddPageBreaks.IsOn,
                    OpenAfterExport = checkBoxOpenAfterExport.IsOn,
                };

                try
                {
                    await this.exportService.ExportHtmlAsync(this.report, file, exportSettings);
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

                SaveSettings();

                GoBack();
            }
        }
        #endregion

        #region Constructors
        public ElledorHtmlExportSetupPage()
        {
            this.InitializeComponent();

            // Ignore if we are in Design mode in Visual Studio
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            // Set before any settings are read, because Name is the key under which settings are
            // stored and loaded.
            this.Name = "HtmlExportSetupPage";

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += BackButtonClick;
            // Inserted at index 0 so the header comes first among the root grid's children.
            this.gridRoot.Children.Insert(0, this.headerControl);

            // Each entry must end in exactly one percent sign, which the Zoom property removes
            // before parsing.
            this.comboBoxZoom.ItemsSource = new string[] { "25%", "50%", "75%", "100%", "125%", "150%", "200%" };
            this.comboBoxImageFormat.ItemsSource = new System.Drawing.Imaging.ImageFormat[]
            {
                System.Drawing.Imaging.ImageFormat.Jpeg,
                System.Drawing.Imaging.ImageFormat.Gif,
                System.Drawing.Imaging.ImageFormat.Bmp,
                System.Drawing.Imaging.ImageFormat.Png
            };
            this.comboBoxExportMode.ItemsSource = new ElledorHtmlExportMode[] { ElledorHtmlExportMode.Table, ElledorHtmlExportMode.Span, ElledorHtmlExportMode.Div };

            // Runs after the lists are filled so that selecting the first export mode has items to
            // select.
            Localize();

            this.checkBoxOpenAfterExport.IsOn = ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
            // Default index 3 selects "100%", giving a zoom of 1.0. The image format and mode
            // defaults of 0 pick Jpeg and Table.
            this.comboBoxZoom.SelectedIndex = ElledorSettings.GetInt(this.Name, "Zoom", 3);
            this.comboBoxImageFormat.SelectedIndex = ElledorSettings.GetInt(this.Name, "ImageFormat", 0);
            this.comboBoxExportMode.SelectedIndex = ElledorSettings.GetInt(this.Name, "ExportMode", 0);
            this.checkBoxAddPageBreaks.IsOn = ElledorSettings.GetBool(this.Name, "AddPageBreaks", false);            
        }
        #endregion        
    }
}
