/*
 * Connects a rendered report to the WinRT print pipeline. RegisterForPrinting creates a
 * PrintDocument, hooks its paginate, preview and add-pages events, and subscribes to the current
 * view's PrintManager. PrintAsync opens the system print UI, which raises PrintTaskRequested to
 * build a task that serves this document's source. Pages come from the viewer control's report
 * when one was given, otherwise from the report passed in directly. Pagination stores an
 * orientation that each preview page is compared against to decide whether to rotate it, and
 * UnregisterForPrinting detaches all handlers again.
 */
using System;
using Stimulsoft.Report;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Printing;
using Windows.Graphics.Printing;
using Windows.Foundation;
using System.Threading.Tasks;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.RT.VisualComponents.Viewer;
using System.Runtime.InteropServices.WindowsRuntime;
using Stimulsoft.Report.Viewer.RT.Helpers;
using Stimulsoft.Base.RT.Extensions;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Viewer.RT.Print
{
    public sealed class ElledorPrintReport
    {
        #region Fields

        /// <summary>
        /// Only one of viewerControl and report is set, depending on which constructor ran, and
        /// every page lookup checks viewerControl first.
        /// </summary>
        private readonly ElledorViewerControl viewerControl;
        private readonly ElledorReport report;
        private PrintDocument printDocument;
        private IPrintDocumentSource printDocumentSource;
        /// <summary>
        /// Written during pagination from the print options and read when each preview page is
        /// built; it starts as Portrait.
        /// </summary>
        private ElledorPageOrientation lastOrientation = ElledorPageOrientation.Portrait;

        #endregion

        #region Methods

        /// <summary>
        /// Registers this instance.
        /// </summary>
        public void RegisterForPrinting()
        {
            // A new document is made on each call, and its source is kept because the print task's
            // source callback hands this exact field to the system.
            this.printDocument = new PrintDocument();
            this.printDocumentSource = this.printDocument.DocumentSource;

            this.printDocument.Paginate += CreatePrintPreviewPages;
            this.printDocument.GetPreviewPage += GetPrintPreviewPage;
            this.printDocument.AddPages += AddPrintPages;

            var printMan = PrintManager.GetForCurrentView();
            // Removing before adding keeps repeated registration from attaching the same handler
            // twice to the view's PrintManager.
            printMan.PrintTaskRequested -= PrintTaskRequested;
            printMan.PrintTaskRequested += PrintTaskRequested;
        }

        /// <summary>
        /// Unregisters this instance.
        /// </summary>
        public void UnregisterForPrinting()
        {
            // The null check lets this run even when registration never happened, and the
            // view-level handler is still removed below.
            if (this.printDocument != null)
            {
                this.printDocument.Paginate -= CreatePrintPreviewPages;
                this.printDocument.GetPreviewPage -= GetPrintPreviewPage;
                this.printDocument.AddPages -= AddPrintPages;
                this.printDocument = null;
            }

            var printMan = PrintManager.GetForCurrentView();
            printMan.PrintTaskRequested -= PrintTaskRequested;
        }

        /// <summary>
        /// Print the document.
        /// </summary>
        public async Task PrintAsync()
        {
            // The print UI is only requested when the app is not snapped; in the snapped state the
            // call returns without doing anything.
            if (ApplicationView.Value != ApplicationViewState.Snapped)
            {
                await PrintManager.ShowPrintUIAsync();
            }
        }

        /// <summary>
        /// Creates a new PrintTask.
        /// </summary>
        private void PrintTaskRequested(PrintManager sender, PrintTaskRequestedEventArgs e)
        {
            PrintTask printTask = null;
            printTask = e.Request.CreatePrintTask("Stimulsoft Report.WinRT",
                sourceRequested => sourceRequested.SetSource(this.printDocumentSource));

            // Media size and orientation are chosen from the first rendered page alone, so a
            // report with mixed page sizes gets one setting for all pages.
            var firstPage = (viewerControl == null) ? this.report.RenderedPages[0] : this.viewerControl.Report.RenderedPages[0];
            // Landscape is only the starting value passed by ref; whatever GetPrintMediaSize
            // leaves in it becomes the task's orientation.
            var printOrientation = Windows.Graphics.Printing.PrintOrientation.Landscape;

            printTask.Options.MediaSize = System.Drawing.Printing.PaperSize.GetPrintMediaSize(firstPage.GetPaintRectangle(true), ref printOrientation);
            printTask.Options.Orientation = printOrientation;           

            var displayedOptions = printTask.Options.DisplayedOptions;
            // The media size choice is added to the dialog's visible options only if it is not
            // already listed, so no duplicate entry appears.
            if (!displayedOptions.Contains(StandardPrintTaskOptions.MediaSize))
                displayedOptions.Add(StandardPrintTaskOptions.MediaSize);
        }

        /// <summary>
        /// Creates the print preview pages.
        /// </summary>
        private void CreatePrintPreviewPages(object sender, PaginateEventArgs e)
        {
            var printTaskOptions = e.PrintTaskOptions;

            // A Landscape print option is stored as Portrait and any other option as Landscape;
            // preview pages are compared against this stored value.
            this.lastOrientation = (printTaskOptions.Orientation == Windows.Graphics.Printing.PrintOrientation.Landscape) 
                ? ElledorPageOrientation.Portrait : ElledorPageOrientation.Landscape;

            int totalPages = (viewerControl == null) ? report.RenderedPages.Count : viewerControl.Report.RenderedPages.Count;

            // One preview page is announced per rendered page, so preview page N later maps to
            // rendered page N-1.
            this.printDocument.SetPreviewPageCount(totalPages, PreviewPageCountType.Intermediate);
        }

        /// <summary>
        /// Gets the print preview page.
        /// </summary>
        private void GetPrintPreviewPage(object sender, GetPreviewPageEventArgs e)
        {
            // Preview numbers start at 1 while RenderedPages starts at 0, so preview page 1 reads
            // index 0.
            int pageNumber = e.PageNumber - 1;
            var page = (viewerControl == null) ? this.report.RenderedPages[pageNumber] : this.viewerControl.Report.RenderedPages[pageNumber];
            var rect = page.GetPaintRectangle(false);

            var previewCanvas = new Canvas
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Width = rect.Width,
                Height = rect.Height
            };

            // Each report component is turned into a visual element and placed on the canvas
            // before the background and the page drawing are applied.
            foreach (ElledorComponent comp in page.Components)
            {
                var visComp = ElledorVisualComponentHelper.GetViewerVisualComponent(comp);
                previewCanvas.Children.Add(visComp);
            }

            previewCanvas.Background = page.Brush.ToWinRTBrushWithoutTransparency();

            ElledorPageVisualHelper.DrawPage(previewCanvas, page);

            // Rotation is applied to this wrapper Grid rather than to the canvas, which keeps the
            // page's own width and height.
            var previewCanvasContainer = new Grid();
            previewCanvasContainer.Children.Add(previewCanvas);

            // A page whose orientation differs from the stored one is turned 90 degrees
            // counterclockwise about its center (origin 0.5, 0.5); a matching page is shown
            // unrotated.
            if (this.lastOrientation != page.Orientation)
            {
                var rotateTransform = new RotateTransform();
                rotateTransform.Angle = -90;
                previewCanvasContainer.RenderTransform = rotateTransform;
                previewCanvasContainer.RenderTransformOrigin = new Point(0.5, 0.5);
            }

            // The original 1-based number is passed back, the same one the system asked for.
            this.printDocument.SetPreviewPage(e.PageNumber, previewCanvasContainer);
        }

        /// <summary>
        /// Adds the print pages.
        /// </summary>
        private void AddPrintPages(object sender, AddPagesEventArgs e)
        {
            // The size from page description 0 is used for every sheet, so all printed pages share
            // the same bounds.
            var contentBounds = e.PrintTaskOptions.GetPageDescription(0).PageSize;
            var pages = (viewerControl == null) ? report.RenderedPages : viewerControl.Report.RenderedPages;

            // Every rendered page is built and added within this single event, in report order.
            for (int index = 0; index < pages.Count; index++)
            {
                var page = pages[index];
                var rect = page.GetPaintRectangle(false);

                var previewCanvas = new Canvas
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Width = rect.Width,
                    Height = rect.Height
                };

                foreach (ElledorComponent comp in page.Components)
                {
                    var visComp = ElledorVisualComponentHelper.GetViewerVisualComponent(comp);
                    previewCanvas.Children.Add(visComp);
                }

                // Here the page is drawn before the background is set, the opposite order to the
                // preview path.
                ElledorPageVisualHelper.DrawPage(previewCanvas, page);
                previewCanvas.Background = page.Brush.ToWinRTBrushWithoutTransparency();

                // Orientation is worked out again from this event's options, with the same
                // Landscape-to-Portrait mapping as pagination, instead of being read from
                // lastOrientation.
                var orientation = e.PrintTaskOptions.Orientation == Windows.Graphics.Printing.PrintOrientation.Landscape
                    ? ElledorPageOrientation.Portrait : ElledorPageOrientation.Landscape;

                // Unlike the preview, the rotation is set on the canvas itself, inside the sheet
                // Grid.
                if (orientation != page.Orientation)
                {
                    var rotateTransform = new RotateTransform();
                    rotateTransform.Angle = -90;
                    previewCanvas.RenderTransform = rotateTransform;
                    previewCanvas.RenderTransformOrigin = new Point(0.5, 0.5);
                }

                // Each sheet is a Grid sized to the printable page, holding the centered page
                // canvas.
                var sheetDrawing = new Grid
                                             {
                                                 Width = contentBounds.Width,
                                                 Height = contentBounds.Height
                                             };

                sheetDrawing.Children.Add(previewCanvas);

                this.printDocument.AddPage(sheetDrawing);
            }

            // Tells the system all pages are added; it runs once after the loop, even when the
            // page list is empty.
            this.printDocument.AddPagesComplete();
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ElledorPrintReport"/> class.
        /// </summary>
        public ElledorPrintReport(ElledorViewerControl viewerControl)
        {
            // A null control is rejected; report stays null, so this instance always reads pages
            // through the control's report.
            if (viewerControl == null)
                throw new Exception("Parameter 'viewerControl' is null");

            this.viewerControl = viewerControl;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ElledorPrintReport"/> class.
        /// </summary>
        public ElledorPrintReport(ElledorReport report)
        {
            // A null report is rejected; viewerControl stays null, so every page lookup falls
            // through to this report.
            if (report == null)
                throw new Exception("Parameter 'report' is null");

            this.report = report;
        }

        #endregion
    }
}
