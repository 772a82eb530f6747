/*
 * Lets the user set PDF export options for a report and then runs the export. The constructor adds
 * a header, localizes the labels and restores the last-used option values stored under the page
 * name. Navigation supplies the viewer control, the export service and the report. The export
 * button asks the service for a target file, exports with the current options, and saves those
 * options and navigates back only after the export succeeds.
 */
using System;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
namespace Stimulsoft.Report.Viewer.RT.Export.Native;
internal sealed partial class ElledorPdfExportSetupPage : ElledorPageBase
{
    public ElledorPdfExportSetupPage()
    {
        InitializeComponent();
        // In design mode the method stops here, so the header is never created and no settings are
        // loaded.
        if (DesignMode.DesignModeEnabled) return;
        // Name must be set before the reads below because it is the settings key prefix, and
        // SaveSettings writes under the same prefix.
        this.Name = "PdfExportSetupPage";
        this.headerControl = new ElledorPageHeader(this);
        this.headerControl.BackButton.Click += this.BackButtonClick;
        // Inserting at index 0 makes the header the first child of the root grid.
        this.gridRoot.Children.Insert(0, this.headerControl);
        // Localize sets the header's Title, so it must run after the header is created.
        this.Localize();
        this.checkBoxOpenAfterExport.IsOn = ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
        // Stored as a percentage with default 100; the export divides it by 100.
        this.sliderImageQuality.Value = ElledorSettings.GetDouble(this.Name, "ImageQuality", 100);
        this.checkBoxStandardPdfFonts.IsOn = ElledorSettings.GetBool(this.Name, "StandardPdfFonts", false);
        this.checkBoxCompressed.IsOn = ElledorSettings.GetBool(this.Name, "Compressed", true);
    }

    #region Methods
    /// <summary>
    /// Disables the app bar and the scrolling content whatever the argument is; UnblockPage
    /// re-enables the same two controls.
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

    private void SaveSettings()
    {
        ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
        ElledorSettings.Set(this.Name, "ImageQuality", this.sliderImageQuality.Value);
        ElledorSettings.Set(this.Name, "StandardPdfFonts", this.checkBoxStandardPdfFonts.IsOn);
        ElledorSettings.Set(this.Name, "Compressed", this.checkBoxCompressed.IsOn);
    }

    protected override void Localize()
    {
        this.headerControl.Title = ElledorLocalization.Get("Export", "title");
        this.groupBoxImageQuality.Text = ElledorLocalization.Get("Export", "ImageQuality");
        this.checkBoxStandardPdfFonts.Header = ElledorLocalization.Get("Export", "StandardPDFFonts");
        this.checkBoxStandardPdfFonts.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn");
        this.checkBoxStandardPdfFonts.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff");
        this.checkBoxCompressed.Header = ElledorLocalization.Get("Export", "Compressed");
        this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport", 7);
        // The other two toggles reuse the On/Off texts just assigned to the standard fonts toggle,
        // so these lines must follow that assignment.
        this.checkBoxOpenAfterExport.OnContent = this.checkBoxCompressed.OnContent = this.checkBoxStandardPdfFonts.OnContent;
        this.checkBoxOpenAfterExport.OffContent = this.checkBoxCompressed.OffContent = this.checkBoxStandardPdfFonts.OffContent;
        AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
        AutomationProperties.SetName(this.buttonExport, ElledorLocalization.Get("Buttons", "Export"));
    }
    #endregion

    #region Navigation
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The parameter must be an object array holding the viewer control, the export service and
        // the report, in that order; any other shape throws on a cast.
        var parameters = (object[])e.Parameter;

        this.viewerControl = (ElledorViewerControl)parameters[0];
        this.exportService = (ElledorPdfExportService)parameters[1];
        this.report = (ElledorReport)parameters[2];
        // Preselects the report's current print page in the page range control.
        this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
    }

    protected override void GoBack()
    {
        // Going back uses the viewer control's root frame, not this page's own frame.
        this.viewerControl.rootFrame.GoBack();
    }
    #endregion

    private readonly ElledorPageHeader headerControl;
    private ElledorViewerControl viewerControl;
    private ElledorPdfExportService exportService;
    private ElledorReport report;

    private async void buttonHelpClick(object sender, RoutedEventArgs e)
    {
        await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/exports_formats_with_fixed_page_layout_pdf.htm");
    }

    private void BackButtonClick(object sender, RoutedEventArgs e)
    {
        this.GoBack();
    }

    private async void ButtonExportClick(object sender, RoutedEventArgs e)
    {
        // A null file means no target was chosen, so nothing is exported, shown or saved.
        var storageFile = await this.exportService.GetFileStream(this.report.ReportName);
        if (storageFile == null) return;

        this.viewerControl.ShowProgressBar(null);

        var settings = new ElledorPdfExportSettings
        {
            PageRange = this.pagesRange.GetPagesRange(),
            ImageQuality = (float)(this.sliderImageQuality.Value / 100),
            StandardPdfFonts = this.checkBoxStandardPdfFonts.IsOn,
            Compressed = this.checkBoxCompressed.IsOn,
            OpenAfterExport = this.checkBoxOpenAfterExport.IsOn
        };

        // The finally block hides the progress bar whether or not the export succeeds. On failure,
        // the error is shown and the return skips saving and going back, so the page stays open
        // with its choices.
        try
        {
            await this.exportService.ExportPdfAsync(this.report, storageFile, settings);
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

        // Options are stored only after a successful export.
        this.SaveSettings();
        this.GoBack();
    }
}
