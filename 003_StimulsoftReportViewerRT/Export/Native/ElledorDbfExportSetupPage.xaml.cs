/*
 * Runs a DBF export of a report after the user picks a code page, a page range and whether to open
 * the file afterwards. The constructor builds the header, localizes the text, fills the encoding
 * list from CodePages with each enum value kept in the item's Tag, and restores the saved choices
 * keyed by the page Name. OnNavigatedTo must run before an export, because it unpacks the viewer,
 * export service and report from the navigation parameter. ButtonExportClick asks the service for
 * a target file, exports under a progress bar, and saves settings and navigates back only when the
 * export succeeds.
 */
using System;
using System.Text;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.ApplicationModel;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.Viewer.RT;
using System.Diagnostics;
using Write = System.Diagnostics.Debug;
using Windows.Storage;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed partial class ElledorDbfExportSetupPage : Stimulsoft.Controls.RT.Controls.ElledorPageBase
    {
        #region Fields
        /// <summary>
        /// The viewer, export service and report stay null until OnNavigatedTo assigns them from
        /// the navigation parameter.
        /// </summary>
        private ElledorViewerControl viewerControl;
        private readonly Stimulsoft.Controls.RT.Controls.ElledorPageHeader headerControl;
        private ElledorDbfExportService exportService;
        private ElledorReport report;

        #endregion

        #region Methods
        public ElledorDbfExportSetupPage()
        {
            this.InitializeComponent();

            // In design mode the constructor stops here, so the designer skips the header,
            // localization and saved settings.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            // Name must be set before the settings reads below, because it is the key under which
            // ElledorSettings stores this page's values.
            this.Name = "DbfExportSetupPage";

            this.headerControl = new Stimulsoft.Controls.RT.Controls.ElledorPageHeader(this);
            this.headerControl.BackButton.Click += BackButtonClick;
            // Inserted at index 0 so the header is the first child of gridRoot; it must exist
            // before Localize, which sets its Title.
            this.gridRoot.Children.Insert(0, this.headerControl);

            //Localize
            this.Localize();

            // Each item's Tag holds the code page enum, which ButtonExportClick casts back when it
            // builds the export settings.
            var codePagesInfo = CodePages();
            foreach (var page in codePagesInfo)
            {
                var item = new Stimulsoft.Controls.RT.Controls.ElledorComboBoxItem
                {
                    Content = page.PageName,
                    Tag = page.Code
                };
                this.comboBoxEncoding.Items.Add(item);
            }
            // Restores a saved list position, defaulting to 0, the "Default" entry. It is an
            // index, not an enum value, so reordering CodePages changes what earlier saved values
            // select.
            this.comboBoxEncoding.SelectedIndex = Stimulsoft.Controls.RT.ElledorSettings.GetInt(this.Name, "Encoding", 0);
            this.checkBoxOpenAfterExport.IsOn = Stimulsoft.Controls.RT.ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
        }

        /// <summary>
        /// The useDictionaryPanel flag is ignored. Disabling the app bar and scroll viewer blocks
        /// every control on this page at once.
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

        /// <summary>
        /// The array order is the combo box order, and so decides what a stored "Encoding" index
        /// means.
        /// </summary>
        private static CodePageIndo[] CodePages()
        {
            return new CodePageIndo[]
            {
                new CodePageIndo("Default", ElledorDbfCodePages.Default),
                new CodePageIndo("437  U.S. MS-DOS", ElledorDbfCodePages.USDOS),
                new CodePageIndo("620  Mazovia (Polish) MS-DOS", ElledorDbfCodePages.MazoviaDOS),
                new CodePageIndo("737  Greek MS-DOS (437G)", ElledorDbfCodePages.GreekDOS),
                new CodePageIndo("850  International MS-DOS", ElledorDbfCodePages.InternationalDOS),
                new CodePageIndo("852  Eastern European MS-DOS", ElledorDbfCodePages.EasternEuropeanDOS),
                new CodePageIndo("861  Icelandic MS-DOS", ElledorDbfCodePages.IcelandicDOS),
                new CodePageIndo("865  Nordic MS-DOS", ElledorDbfCodePages.NordicDOS),
                new CodePageIndo("866  Russian MS-DOS", ElledorDbfCodePages.RussianDOS),
                new CodePageIndo("895  Kamenicky (Czech) MS-DOS", ElledorDbfCodePages.KamenickyDOS),
                new CodePageIndo("857  Turkish MS-DOS", ElledorDbfCodePages.TurkishDOS),
                new CodePageIndo("1250  EasternEuropean MS-DOS", ElledorDbfCodePages.EasternEuropeanWindows),
                new CodePageIndo("1251  Russian Windows", ElledorDbfCodePages.RussianWindows),
                new CodePageIndo("1252  Windows ANSI", ElledorDbfCodePages.WindowsANSI),
                new CodePageIndo("1253  Greek Windows", ElledorDbfCodePages.GreekWindows),
                new CodePageIndo("1254  Turkish Windows", ElledorDbfCodePages.TurkishWindows),
                new CodePageIndo("10000  Standard Macintosh", ElledorDbfCodePages.StandardMacintosh),
                new CodePageIndo("10006  Greek Macintosh", ElledorDbfCodePages.GreekMacintosh),
                new CodePageIndo("10007  Russian Macintosh", ElledorDbfCodePages.RussianMacintosh),
                new CodePageIndo("10029  Eastern European Macintosh", ElledorDbfCodePages.EasternEuropeanMacintosh)
            };
        }

        /// <summary>
        /// Pairs the text shown in the encoding list with the enum value passed to the exporter.
        /// </summary>
        private class CodePageIndo
        {
            #region Fields
            public readonly string PageName;
            public readonly ElledorDbfCodePages Code;
            #endregion

            #region Methods
            public CodePageIndo(string pageName, ElledorDbfCodePages code)
            {
                this.PageName = pageName;
                this.Code = code;
            }
            #endregion
        }

        /// <summary>
        /// Called only after a successful export, so a failed or skipped export leaves the stored
        /// choices unchanged.
        /// </summary>
        private void SaveSettings()
        {
            Stimulsoft.Controls.RT.ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
            Stimulsoft.Controls.RT.ElledorSettings.Set(this.Name, "Encoding", this.comboBoxEncoding.SelectedIndex);
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Export", "title", true);

            this.expanderExportSettings.Text = ElledorLocalization.Get("Export", "Settings", true);
            this.labelEncoding.Text = ElledorLocalization.Get("Export", "Encoding", true);

            this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport", 7);
            this.checkBoxOpenAfterExport.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn", true);
            this.checkBoxOpenAfterExport.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff", true);

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help", true));
            AutomationProperties.SetName(this.buttonExport, ElledorLocalization.Get("Buttons", "Export", true));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Expects an object array holding the viewer, the service and the report in that
            // order. Any other parameter fails the cast and throws.
            var param = (object[])e.Parameter;
            this.viewerControl = (ElledorViewerControl)param[0];
            this.exportService = (ElledorDbfExportService)param[1];
            this.report = (ElledorReport)param[2];
            // Preselects the report's current print page in the page range control.
            this.pagesRange.CurrentPage = report.CurrentPrintPage;
        }

        protected override void GoBack()
        {
            // Navigates back through the viewer's root frame, so the viewer must have been set by
            // OnNavigatedTo.
            this.viewerControl.rootFrame.GoBack();
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await Stimulsoft.Report.RT.HelpOnline.ElledorHelpProvider.ShowHelpViewerAsync("user-manual/exports_data_dbf.htm");
        }
        #endregion

        #region EventHandlers
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            // A null result ends the handler with no progress bar, no export and no settings
            // change.
            var currentFile = await this.exportService.GetFileStream(this.report.ReportName);
            if (currentFile != null)
            {
                this.viewerControl.ShowProgressBar(null);

                // SelectedItem is cast back to the combo item and its Tag unboxed to the enum
                // stored by the constructor.
                var settings = new ElledorDbfExportSettings
                {
                    PageRange = this.pagesRange.GetPagesRange(),
                    CodePage = (ElledorDbfCodePages)(this.comboBoxEncoding.SelectedItem as Stimulsoft.Controls.RT.Controls.ElledorComboBoxItem).Tag,
                    OpenAfterExport = this.checkBoxOpenAfterExport.IsOn
                };
                try
                {
                    // On an exception the error is shown and the handler returns, so the page
                    // stays open and settings are not saved. The finally block hides the progress
                    // bar on both paths.
                    await this.exportService.ExportDbfAsync(this.report, currentFile, settings);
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

                // Settings are saved before leaving, so the next visit to this page starts with
                // the same encoding and open-after-export choice.
                this.SaveSettings();
                this.GoBack();
            }
        }
        #endregion
    }
}
