/*
 * A page-based viewer control for rendered reports on Windows Runtime XAML. It holds the current
 * report, the current page index and several mode flags, and hands drawing, highlights and ribbon
 * state to an internal presenter. Secondary screens such as export, page size, bookmarks and
 * parameters are reached by navigating an inner frame with this control as the parameter. The
 * Share charm is supported by exporting the report to a temporary file in the configured format
 * when another app asks for the data. Page changes go through the CurrentPrintPage setter, which
 * clamps the index and refreshes the visual page, the ribbon and the highlights in a fixed order.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.Storage.Pickers;
using Windows.Storage;
using Stimulsoft.Helper.RT.SettingsPane;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.Render;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI.Popups;
using Windows.UI.Core;
using Stimulsoft.Report.Viewer.RT.Viewer.Visuals;
using Stimulsoft.Report.Viewer.RT.Viewer.Core;
using Stimulsoft.Report.Viewer.RT.Viewer;
using Windows.UI.ApplicationSettings;
using Windows.Graphics.Printing;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Helper.RT.MessageBox;
using Stimulsoft.Helper.RT.Localization;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Helper.RT;
using Stimulsoft.Report.Export;

namespace Stimulsoft.Report.Viewer.RT
{
    public sealed partial class ElledorViewerControl : UserControl, IElledorViewerControl, IDisposable
    {
        #region Fields
        public bool IntegratePrintToTheSettingsPane = true;
        internal ElledorToolTipService tooltipService;
        internal readonly ElledorViewerContentInternalPresenter viewerPresenter;

        /// <summary>
        /// When true, changing the current page skips repositioning the highlights.
        /// </summary>
        internal bool LockUpdateHighlightsPlacement = false;
        /// <summary>
        /// Set while this control is subscribed to DataRequested, so registering twice does not add
        /// a second handler.
        /// </summary>
        bool integrShareInViewer = false;
        DataTransferManager dataTransferManager;
        private bool isToolFindActivated = false;
        internal bool isHandModeActivated = false;
        internal Stimulsoft.Report.ElledorReport actualReport;
        bool isDispose = false;        
        /// <summary>
        /// When true, the CurrentPrintPage setter redraws even if the index is unchanged; page
        /// deletion needs this because the page at the same index has changed.
        /// </summary>
        private bool lockCurrentPrintPage = false;
        
        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the report the control currently holds. The setter passes the new
        /// report to the presenter rather than assigning the field directly.
        /// </summary>
        public ElledorReport Report
        {
            get
            {
                return this.actualReport;
            }
            set
            {
                viewerPresenter.ribbon2013MainMenu.buttonParameters.Visibility = Visibility.Collapsed;

                // The local is true when the ring was already visible. In that case the setter
                // neither shows nor hides it, so a caller such as InvokeReportOpenAsync keeps
                // control of the ring until it finishes.
                var isprogressBarHide = IsProgressBarVisible;
                if (!isprogressBarHide)
                   ShowProgressBar(ElledorLocalization.Get(@"DesignerFx", "LoadingReport"));

                viewerPresenter.SetNewReport(value);
                // The "page N of M" text is refreshed after the presenter has taken the new
                // report, so it shows the new page count.
                viewerPresenter.ribbon2013MainMenu.RefreshPageNofM();
                if (!isprogressBarHide)
                    HideProgressBar();
            }
        }


        public void Navigate(Type type, object parameter)
        {
            this.rootFrame.Navigate(type, parameter);
        }
        #endregion
        #region IDisposable
        /// <summary>
        /// Tears down the control once; a second call returns at once because of the isDispose
        /// flag. It drops the report reference, removes the settings pane if it was integrated,
        /// unregisters ribbon printing, lets the presenter collect its tools, parameters and
        /// interaction state, then clears and disposes the view and disposes the tooltip service.
        /// </summary>
        public void Dispose()
        {
            if (isDispose) return;
            isDispose = true;
            this.actualReport = null;
            
            if (ElledorSettingsInternalHelper.IntegrateToTheSettingsPane)
            {
                ElledorSettingsPaneHelper.Destroy();
            }

            viewerPresenter.ribbon2013MainMenu.UnregisterPrinting();
            viewerPresenter.ToolsCollect();
            viewerPresenter.ParametersCollect();
            viewerPresenter.InteractionCollect();

            this.viewerPresenter.View.ClearVisuals();
            this.viewerPresenter.View.Dispose();
            
            this.tooltipService.Dispose();
            this.tooltipService = null;
            
        }
        #endregion

        #region Events
        public event EventHandler RefreshControlState;

        /// <summary>
        /// Raises RefreshControlState with empty arguments and does nothing when there are no
        /// subscribers.
        /// </summary>
        internal void OnRefreshControlState()
        {
            if (RefreshControlState != null)
                this.RefreshControlState(this, EventArgs.Empty);
        }
        #endregion

        #region IElledorViewerControl

        public int TotalPageCount
        {
            get
            {
                // Returns 0 when no report is loaded; otherwise the report supplies the rendered
                // page count.
                return this.actualReport == null ? 0 : this.actualReport.GetTotalRenderedPageCount();
            }
        }

        /// <summary>
        /// The index of the page being shown, 0-based. It reads 0 when no report is loaded.
        /// </summary>
        internal int CurrentPrintPage
        {
            get
            {
                return this.actualReport == null ? 0 : this.actualReport.CurrentPrintPage;
            }
            set
            {
                // Returns early when there is no report, or when the index is unchanged and
                // lockCurrentPrintPage is false.
                if (this.actualReport == null || (!lockCurrentPrintPage && this.actualReport.CurrentPrintPage == value)) return;
                // Clamps the index to the rendered pages. With 5 pages, -1 becomes 0 and 7 becomes
                // 4.
                if (value < 0)
                    value = 0;
                else if (value >= this.actualReport.RenderedPages.Count)
                    value = this.actualReport.RenderedPages.Count - 1;

                // The direction is worked out before the new index is stored. Moving from page 3
                // to page 1 gives Previous; any other change gives Next.
                ElledorVisualPagePosition position = value < this.actualReport.CurrentPrintPage ? ElledorVisualPagePosition.Previous : ElledorVisualPagePosition.Next;
                // Highlights are removed before the page is switched and placed again at the end,
                // unless LockUpdateHighlightsPlacement is set.
                this.viewerPresenter.RemoveHighlights();
                this.actualReport.CurrentPrintPage = value;
                this.viewerPresenter.PreviewPageVisual(position);
                this.viewerPresenter.ribbon2013MainMenu.UpdateControlsState();
                this.viewerPresenter.ribbon2013MainMenu.RefreshPageNofM();

                if (!this.LockUpdateHighlightsPlacement)
                    this.viewerPresenter.UpdateHighlightsPlacement();
            }
        }

        public bool IsToolFindActivated
        {
            get
            {
                return this.isToolFindActivated;
            }
        }

        public StackPanel ToolbarPanel
        {
            get
            {
                return this.viewerPresenter.ribbon2013MainMenu.toolbarPanel;
            }
        }

        internal bool isToolEditorActivated = false;
        public bool IsToolEditorActivated
        {
            get
            {
                return this.isToolEditorActivated;
            }
        }

        public bool IsHandModeActivated
        {
            get
            {
                return this.isHandModeActivated;
            }
        }

        /// <summary>
        /// Shows the progress ring and starts its animation. The message argument is not used here.
        /// </summary>
        public void ShowProgressBar(string message = null)
        {
            this.progressRing.Visibility = Visibility.Visible;
            this.progressRing.IsActive = true;
        }

        public void HideProgressBar()
        {
            this.progressRing.Visibility = Visibility.Collapsed;
            this.progressRing.IsActive = false;
        }

        /// <summary>
        /// Returns false when the ring does not exist yet, for example in design mode, where
        /// InitializeComponent is not run.
        /// </summary>
        public bool IsProgressBarVisible
        {
            get
            {
                bool visible = false;
                if (this.progressRing != null)
                    visible = this.progressRing.Visibility == Visibility.Visible;

                return visible;
            }
        }

        /// <summary>
        /// Closes the find tool and removes highlights even when no report is loaded. The editor
        /// flag is set and the editor opened only when a report is present.
        /// </summary>
        public void OpenEditor()
        {
            viewerPresenter.InvokeFindClose();
            this.viewerPresenter.RemoveHighlights();
            if (this.actualReport == null) return;
            this.isToolEditorActivated = true;
            viewerPresenter.TextEditor.Open(this);
        }

        /// <summary>
        /// Clears the editor flag and closes the editor in every case. Highlights are removed and
        /// the highlight list is emptied only when a report is loaded.
        /// </summary>
        internal void CloseEditor()
        {
            this.isToolEditorActivated = false;
            viewerPresenter.TextEditor.Close(this);
            if (this.actualReport == null) return;
            this.viewerPresenter.RemoveHighlights();
            this.viewerPresenter.Highlights.Clear();
        }        

        /// <summary>
        /// True while the deferred share export runs. The share data provider polls it to know when
        /// it can complete its deferral.
        /// </summary>
        bool LockDeferredPDFRequestedHandler = false;
        /// <summary>
        /// The temporary file the share export writes to; OnDeferredPDFRequestedHandler creates it
        /// before ExportFileAsync is called.
        /// </summary>
        internal StorageFile exportfile;
        /// <summary>
        /// The extension picked in OnDataRequested; it is reused later to name the temporary file.
        /// </summary>
        string lastShareFileType;
        
        /// <summary>
        /// Writes actualReport into exportfile in the format chosen in the viewer settings. Every
        /// format except mdc creates its own export service with default settings; mdc saves the
        /// report document directly. If the setting matches no case, nothing is written.
        /// </summary>
        private async Task ExportFileAsync()
        {
            switch (ElledorSettingsInternalHelper.FileTypeShareInViewer)
            {
                case ElledorFileTypeShareInViewer.mdc:
                    {
                        await actualReport.SaveDocumentAsync(exportfile);
                    }
                    break;

                case ElledorFileTypeShareInViewer.pdf:
                    {
                        var exportService = new ElledorPdfExportService();
                        await exportService.ExportPdfAsync(actualReport, exportfile, new ElledorPdfExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.pptx:
                    {
                        var exportService = new ElledorPpt2007ExportService();
                        await exportService.ExportPowerPointAsync(actualReport, exportfile, new ElledorPpt2007ExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.html:
                    {
                        var exportService = new ElledorHtmlExportService();
                        await exportService.ExportHtmlAsync(actualReport, exportfile, new ElledorHtmlExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.txt:
                    {
                        var exportService = new ElledorTxtExportService();
                        await exportService.ExportTxtAsync(actualReport, exportfile, new ElledorTxtExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.docx:
                    {
                        var exportService = new ElledorWord2007ExportService();
                        await exportService.ExportWordAsync(actualReport, exportfile, new ElledorWord2007ExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.xls:
                    {
                        var exportService = new ElledorExcelExportService();
                        await exportService.ExportExcelAsync(actualReport, exportfile, new ElledorExcelExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.xls2007:
                    {
                        var exportService = new ElledorExcelXmlExportService();
                        await exportService.ExportExcelAsync(actualReport, exportfile, new ElledorExcelXmlExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.xlsx:
                    {
                        var exportService = new ElledorExcel2007ExportService();
                        await exportService.ExportExcelAsync(actualReport, exportfile, new ElledorExcel2007ExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.cvs:
                    {
                        var exportService = new ElledorCsvExportService();
                        await exportService.ExportCsvAsync(actualReport, exportfile, new ElledorCsvExportSettings());
                    }
                    break;

                case ElledorFileTypeShareInViewer.dbf:
                    {
                        var exportService = new ElledorDbfExportService();
                        await exportService.ExportDbfAsync(actualReport, exportfile, new ElledorDbfExportSettings());
                    }
                    break;
            }
        }
                
        /// <summary>
        /// Picks the name used for shared files: the alias when it is set, then the report name,
        /// and "Report" when both are empty. A report with no alias named "Sales" gives "Sales".
        /// </summary>
        private string GetReportName()
        {
            if (!string.IsNullOrEmpty(actualReport.ReportAlias))
                return actualReport.ReportAlias;

            else if (string.IsNullOrEmpty(actualReport.ReportName))
                return "Report";

            else return actualReport.ReportName;
        }

        /// <summary>
        /// Answers a Share request. It returns without filling the package when no report is
        /// loaded. Otherwise it sets the title and description and promises a storage item whose
        /// file is produced later on demand.
        /// </summary>
        void OnDataRequested(DataTransferManager sender, DataRequestedEventArgs e)
        {
            if (actualReport == null) return;

            DataRequest request = e.Request;
            DataPackage requestData = request.Data;

            requestData.Properties.Title = "Shared Report";

            // Maps the share format setting to a file extension. Both xls and xls2007 map to
            // ".xls". If no case matches, the value from the previous share is kept.
            switch (ElledorSettingsInternalHelper.FileTypeShareInViewer)
            {
                case ElledorFileTypeShareInViewer.mdc:
                    this.lastShareFileType = ".mdc";
                    break;

                case ElledorFileTypeShareInViewer.pdf:
                    this.lastShareFileType = ".pdf";
                    break;

                case ElledorFileTypeShareInViewer.pptx:
                    this.lastShareFileType = ".pptx";
                    break;

                case ElledorFileTypeShareInViewer.html:
                    this.lastShareFileType = ".html";
                    break;

                case ElledorFileTypeShareInViewer.txt:
                    this.lastShareFileType = ".txt";
                    break;

                case ElledorFileTypeShareInViewer.docx:
                    this.lastShareFileType = ".docx";
                    break;

                case ElledorFileTypeShareInViewer.xls:
                case ElledorFileTypeShareInViewer.xls2007:
                    this.lastShareFileType = ".xls";
                    break;

                case ElledorFileTypeShareInViewer.xlsx:
                    this.lastShareFileType = ".xlsx";
                    break;

                case ElledorFileTypeShareInViewer.cvs:
                    this.lastShareFileType = ".csv";
                    break;

                case ElledorFileTypeShareInViewer.dbf:
                    this.lastShareFileType = ".dbf";
                    break;
            }

            // With report name "Sales" and the pdf setting, the description is "Sales.pdf" and the
            // file type added is "*.pdf".
            requestData.Properties.Description = GetReportName() + this.lastShareFileType;
            requestData.Properties.FileTypes.Add("*" + this.lastShareFileType);
            requestData.SetDataProvider(StandardDataFormats.StorageItems, OnDeferredPDFRequestedHandler);
        }

        /// <summary>
        /// Called when the target app asks for the data. A deferral keeps the request open while
        /// the asynchronous work runs.
        /// </summary>
        async void OnDeferredPDFRequestedHandler(DataProviderRequest request)
        {
            DataProviderDeferral dataProviderDeferral = request.GetDeferral();
            LockDeferredPDFRequestedHandler = true;

            // The file is created in the app's temporary folder and replaces any earlier file of
            // the same name. It is handed to the request at once, before the export has filled it.
            this.exportfile = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(GetReportName() + this.lastShareFileType, CreationCollisionOption.ReplaceExisting);
            List<IStorageItem> storageItems = new List<IStorageItem>();
            storageItems.Add(this.exportfile);
            request.SetData(storageItems);

            // The export runs when the dispatcher is idle. The handler passed here returns no
            // task, so this await can end as soon as the export reaches its first await. The flag,
            // cleared in finally even if the export throws, is what shows the work has really
            // finished.
            await this.Dispatcher.RunIdleAsync(async (args) =>
            {
                try
                {
                    await this.ExportFileAsync();
                }
                finally
                {
                    LockDeferredPDFRequestedHandler = false;
                }
            });

            // Polls every millisecond until the export has finished. Only after that is the
            // deferral completed, so the target never reads a half-written file.
            while (LockDeferredPDFRequestedHandler)
                await Task.Delay(1);
            
            dataProviderDeferral.Complete();
        }

        /// <summary>
        /// Subscribes to the current view's share requests once, and only when the settings allow
        /// sharing from the viewer.
        /// </summary>
        public void RegisterShare()
        {
            if (integrShareInViewer) return;
            if (!ElledorSettingsInternalHelper.AllowIntegrateToShareInViewer) return;

            integrShareInViewer = true;
            dataTransferManager = DataTransferManager.GetForCurrentView();
            dataTransferManager.DataRequested += OnDataRequested;
        }

        /// <summary>
        /// Unsubscribes only if RegisterShare subscribed, so calling it when not registered does
        /// nothing.
        /// </summary>
        public void UnregisterShare()
        {
            if (integrShareInViewer)
            {
                integrShareInViewer = false;
                dataTransferManager.DataRequested -= OnDataRequested;
            }
        }
        #endregion


        #region IElledorPrintToTheSettingsPane

        public void RegisterPrintingToTheSettingsPane()
        {
            viewerPresenter.ribbon2013MainMenu.RegisterPrinting();
        }

        public void UnregisterPrintingToTheSettingsPane()
        {
            viewerPresenter.ribbon2013MainMenu.UnregisterPrinting();                    
        }
        #endregion

        public void UpdateControlsState()
        {
            viewerPresenter.ribbon2013MainMenu.UpdateControlsState();
        }

        public void UpdateCurrentVisualPageContent()
        {
            viewerPresenter.UpdateCurrentVisualPageContent();
        }

        internal void ShowBookmark(ElledorComponent component)
        {
            viewerPresenter.ShowBookmark(component);
        }

        /// <summary>
        /// Collects the components of every rendered page into one collection, in page order. It
        /// needs a loaded report.
        /// </summary>
        internal ElledorComponentsCollection GetComponentsOnPages()
        {
            var comps = new ElledorComponentsCollection();
            foreach (ElledorPage page in actualReport.RenderedPages)
            {
                comps.AddRange(page.GetComponents());
            }
            return comps;
        }

        /// <summary>
        /// Clears the tooltip service, waits for the default localization to load, then localizes
        /// the ribbon. It returns to its caller at the first await.
        /// </summary>
        public async void Localize()
        {
            this.tooltipService.Clean();
            await ElledorLocalizationHelper.LoadDefaulLocalizationAsync();
            this.viewerPresenter.ribbon2013MainMenu.Localize();
        }

        /// <summary>
        /// In design mode only a placeholder box is shown and the presenter is never built. At run
        /// time the order matters: InitializeComponent must run before rootGrid and progressRing
        /// are used, and the tooltip service and presenter must exist before Localize, which uses
        /// both.
        /// </summary>
        public ElledorViewerControl()
        {
            this.DefaultStyleKey = typeof(ElledorViewerControl);
            
            if (!Windows.ApplicationModel.DesignMode.DesignModeEnabled)
            {
                if (Stimulsoft.Report.ElledorOptions.WinRT.AutomaticallyLoadThemeInApplication)
                    Stimulsoft.Report.RT.Helpers.ElledorThemesHelper.LoadTheme();             

                InitializeComponent();
                
                this.tooltipService = new ElledorToolTipService();
                this.rootGrid.Background = (Windows.UI.Xaml.Media.Brush)Application.Current.Resources["office15ApplicationBackground"];

                this.progressRing.Style = (Windows.UI.Xaml.Style)Application.Current.Resources["ElledorProgressRingStyle"];
                this.viewerPresenter = new ElledorViewerContentInternalPresenter(this);

                // The frame's first page receives this control as its navigation parameter.
                this.rootFrame.Navigate(typeof(ElledorViewerControlPage), this);
                
                this.Localize();
                // Later language changes only relocalize the ribbon; the default localization is
                // not loaded again.
                ElledorLocalization.LocalizationChanged += ThisLocalizationChanged;                
                if (ElledorSettingsInternalHelper.IntegrateToTheSettingsPane)
                {
                    ElledorSettingsPaneHelper.Initialize();
                }
            }
            else
            {
                var textBlock = new TextBlock
                {
                    Foreground = new SolidColorBrush(new Windows.UI.Color { A = 255, B = 33, G = 126, R = 255 }),
                    FontSize = 25,
                    Text = "Stimulsoft Viewer Control",
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                var border = new Border
                {
                    Background = Windows.UI.Xaml.Media.Brushes.White,
                    BorderThickness = new Thickness(1),
                    BorderBrush = Windows.UI.Xaml.Media.Brushes.Black,
                    Child = textBlock
                };
                this.Content = border;
            }
        }

        /// <summary>
        /// Relocalizes the ribbon after a language change.
        /// </summary>
        private void ThisLocalizationChanged(object sender, EventArgs e)
        {
            viewerPresenter.ribbon2013MainMenu.Localize();
        }


        public void InvokePageNext()
        {
            // Moves forward only when the current page is not the last one, so the setter is never
            // asked to go past the end.
            if (actualReport != null && actualReport.CurrentPrintPage < actualReport.RenderedPages.Count - 1)
                CurrentPrintPage += 1;
        }

        public void InvokePagePrevious()
        {
            if (actualReport != null && CurrentPrintPage > 0)
                CurrentPrintPage -= 1;
        }

        /// <summary>
        /// Skips reports with no rendered pages, since the last index would be -1.
        /// </summary>
        public void InvokePageLast()
        {
            if (actualReport != null && actualReport.RenderedPages.Count > 0)
                CurrentPrintPage = actualReport.RenderedPages.Count - 1;
        }

        public void InvokePageFirst()
        {
            if (actualReport != null && actualReport.RenderedPages.Count > 0)
                CurrentPrintPage = 0;
        }

        /// <summary>
        /// Does nothing while the app is snapped. The ring is shown before the picker opens and
        /// stays visible through Report assignment, because the setter leaves an already visible
        /// ring alone. It is hidden at the end, also when the picker is cancelled and returns null.
        /// </summary>
        public async Task InvokeReportOpenAsync()
        {
            if (Windows.UI.ViewManagement.ApplicationView.Value != Windows.UI.ViewManagement.ApplicationViewState.Snapped)
            {
                ShowProgressBar(ElledorLocalization.Get(@"DesignerFx", "LoadingReport"));
                FileOpenPicker picker = new FileOpenPicker();
                picker.FileTypeFilter.Add(".mdc");
                picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
                StorageFile file = await picker.PickSingleFileAsync();
                if (file != null)
                {
                    var elledorReport = new ElledorReport();
                    await elledorReport.LoadDocumentAsync(file);
                    this.Report = elledorReport;
                }
                HideProgressBar();
            }
        }

        /// <summary>
        /// Opens the page size page for the current page. The parameter array is ordered {control,
        /// page, report}, and the receiving page relies on that order.
        /// </summary>
        public void InvokePageSize()
        {
            if (actualReport == null) return;
            ElledorPage page = actualReport.RenderedPages[CurrentPrintPage];
            object[] buff = { this, page, actualReport };
            this.rootFrame.Navigate(typeof(ElledorPageSizePage), buff);
        }

        /// <summary>
        /// Appends an empty page, marks the report as edited in the viewer, and moves to the new
        /// last page.
        /// </summary>
        public void InvokePageNew()
        {
            if (actualReport == null) return;
            actualReport.RenderedPages.Add(new ElledorPage(actualReport));
            actualReport.IsEditedInViewer = true;
            CurrentPrintPage = actualReport.RenderedPages.Count - 1;
        }

        /// <summary>
        /// Deletes the current page. It asks the user first unless the options say not to ask, and
        /// any answer other than Yes cancels.
        /// </summary>
        public async void InvokePageDelete()
        {
            if (this.actualReport != null)
            {
                if (!Stimulsoft.Report.ElledorOptions.Viewer.DontAskDeletePage)
                {
                    var result = await ElledorMessageBox.ShowAsync(
                        ElledorLocalization.Get("FormViewer", "qnPageDelete"),
                        ElledorLocalization.Get("FormViewer", "title"),
                        ElledorMessageBoxButton.YesNo);
                    if (result != ElledorMessageBoxResult.Yes) return;
                }
                // The lock makes the setter refresh even when the index does not change. With 5
                // pages and page 2 shown, the deletion leaves index 2 pointing at what was page 3,
                // so it must be redrawn.
                lockCurrentPrintPage = true;
                int currentPrintPage = this.CurrentPrintPage;
                this.actualReport.RenderedPages.RemoveAt(currentPrintPage);
                // Deleting the last page steps back one. With 5 pages and index 4 shown, 4 pages
                // remain and the index becomes 3.
                if (currentPrintPage == this.actualReport.RenderedPages.Count) currentPrintPage--;
                this.CurrentPrintPage = currentPrintPage;
                lockCurrentPrintPage = false;
                this.actualReport.IsEditedInViewer = true;
            }
        }

        public void InvokeReportExport()
        {
            if (actualReport != null)
            {
                this.rootFrame.Navigate(typeof(Export.ElledorExportReportPage), this);
            }
        }

        /// <summary>
        /// Saves the report as an mdc document through a save picker, but only when a report is
        /// loaded and the app is not snapped. The suggested name is the alias or else the report
        /// name, with no "Report" fallback.
        /// </summary>
        public async Task InvokeReportSaveAsync()
        {
            if (this.actualReport != null)
            {
                if (Windows.UI.ViewManagement.ApplicationView.Value != Windows.UI.ViewManagement.ApplicationViewState.Snapped)
                {
                    FileSavePicker savePicker = new FileSavePicker();
                    savePicker.FileTypeChoices.Add(
                        ElledorLocalization.Get("FileFilters", "DocumentFiles"),
                        new System.Collections.Generic.List<string>() { ".mdc" });
                    savePicker.SuggestedFileName = !string.IsNullOrEmpty(actualReport.ReportAlias)
                        ? actualReport.ReportAlias
                        : actualReport.ReportName;
                    savePicker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
                    StorageFile file = await savePicker.PickSaveFileAsync();
                    if (file != null)
                    {
                        await actualReport.SaveDocumentAsync(file);
                    }
                }
            }
        }

        /// <summary>
        /// The bookmarks page gets {report, control}, which is the reverse of the order used by the
        /// page size page.
        /// </summary>
        public void InvokeShowBookmarks()
        {
            if (actualReport == null) return;
            object[] buff = { actualReport, this };
            this.rootFrame.Navigate(typeof(Bookmarks.ElledorBookmarksPage), buff);
        }

        /// <summary>
        /// Toggles the text editor by the current editor flag.
        /// </summary>
        internal void OnToolEditorSwitch()
        {
            if (IsToolEditorActivated)
            {
                this.CloseEditor();
            }
            else
            {
                this.OpenEditor();
            }
        }

        /// <summary>
        /// Opens the parameters page with {report, control}, and only when a report is loaded.
        /// </summary>
        public void InvokeParameters()
        {
            if (this.actualReport != null)
            {
                object[] buff = { actualReport, this };
                this.rootFrame.Navigate(typeof(Parameters.ElledorParametersPage), buff);
            }
        }
    }
}
