/*
 * Drives the report viewer's content area. It shows the current rendered page in one of three page
 * visuals that swap the Root, Next and Previous roles and slide between them. It also places find
 * highlights and the bookmark frame over components. Pointer input goes to the text editor, to
 * chart interactions and to component clicks. A click runs through ViewClick, which raises click
 * events and dispatches to hyperlinks, sorting, drill-down or collapsing, re-rendering the report
 * when a click asks for it. Drill-down reports appear as tabs that line up by index with
 * InteractionReports, and most interaction state is static, shared by all presenter instances
 * until InteractionCollect clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.MessageBox;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Engine;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.RT.VisualComponents.Viewer;
using Stimulsoft.Report.Viewer.RT.Find;
using Stimulsoft.Report.Viewer.RT.Helpers;
using Stimulsoft.Report.Viewer.RT.Ribbon;
using Stimulsoft.Report.Viewer.RT.Viewer;
using Stimulsoft.Report.Viewer.RT.Viewer.Editor;
using Stimulsoft.Report.Viewer.RT.Viewer.Visuals;

namespace Stimulsoft.Report.Viewer.RT
{
    internal sealed partial class ElledorViewerContentInternalPresenter
    {
        #region StiEvents
        /// <summary>
        /// Set on press. Cleared after a release has been handled, on pointer exit and in editor
        /// mode. ViewClick runs drill-down, sorting and collapsing only while it is true.
        /// </summary>
        internal bool isLeftMouseButtonPressed = false;
        #endregion

        #region Fields

        #region ToolBar

        internal readonly ElledorRibbon2013MainMenu ribbon2013MainMenu;
        internal readonly ElledorAppBar topAppBar;
        /// <summary>
        /// While true, SetNewReport keeps the tab list and InteractionReports. The tab handlers set
        /// it around assigning viewerControl.Report.
        /// </summary>
        internal bool LockRefreshReports = false;
        #endregion

        private readonly ElledorViewerControl viewerControl;
        /// <summary>
        /// Panel holding the tab list. It is shown after a drill-down and collapsed when only the
        /// main report remains.
        /// </summary>
        private readonly Grid StackPanelReports = null;
        /// <summary>
        /// Each item matches InteractionReports at the same index. An item's Tag holds the
        /// component that opened it.
        /// </summary>
        internal ComboBox TabStripReports = null;
        internal Button buttonCloseReport = null;

        /// <summary>
        /// True while an interaction re-render runs.
        /// </summary>
        internal bool BlockHandMove = false;

        public Dictionary<string, object> ParametersDataColumnsVariables = null;

        #region Find
        /// <summary>
        /// Created on first access. ToolsCollect drops it, so the next access makes a new one.
        /// </summary>
        public ElledorFindHelper FindHelper
        {
            get
            {
                if (this.findHelper == null) this.findHelper = new ElledorFindHelper();
                return this.findHelper;
            }
        }
        private ElledorFindHelper findHelper = null;

        #endregion

        #region Editor
        public ElledorTextEditor TextEditor
        {
            get
            {
                if (this.textEditor == null) this.textEditor = new ElledorTextEditor();
                return this.textEditor;
            }
        }
        private ElledorTextEditor textEditor = null;
        #endregion

        #region Highlights
        /// <summary>
        /// Maps each highlighted component to the selection visual placed over it on View.
        /// </summary>
        public System.Collections.ElledorHashtable<ElledorComponent, ElledorSelectionVisual> Highlights
        {
            get
            {
                if (this.highlights == null) this.highlights = new ElledorHashtable<ElledorComponent, ElledorSelectionVisual>();
                return this.highlights;
            }
        }
        private ElledorHashtable<ElledorComponent, ElledorSelectionVisual> highlights = null;
        #endregion

        #region Interactions
        /// <summary>
        /// Sentinel meaning no page is requested.
        /// </summary>
        internal const int InteractionSelectedCurrentPrintPageNone = -1;
        /// <summary>
        /// When not None, ViewPointerReleased switches the viewer to this page after handling a
        /// click. The hyperlink handling and InteractionCollect reset it to None. It is static, so
        /// every presenter shares it.
        /// </summary>
        public static int InteractionSelectedCurrentPrintPage = InteractionSelectedCurrentPrintPageNone;

        /// <summary>
        /// The getter creates a new empty list whenever the field is null, so reading after
        /// InteractionCollect assigns null yields a fresh list rather than null. The table
        /// properties below behave the same way.
        /// </summary>
        public static List<ElledorReport> InteractionReports
        {
            get
            {
                if (interactionReports == null) interactionReports = new List<ElledorReport>();
                return interactionReports;
            }
            set
            {
                interactionReports = value;
            }
        }
        private static List<ElledorReport> interactionReports = null;

        /// <summary>
        /// The report the first drill-down started from; drill-down pages are searched in it.
        /// </summary>
        public static ElledorReport InteractionMainReport = null;

        /// <summary>
        /// Maps a band name to its 1-based selected line. SetNewReport clears it unless
        /// LockDatabandSelectedLine is set.
        /// </summary>
        public static ElledorHashtable InteractionDatabandSelectedLineTable
        {
            get
            {
                if (interactionDatabandSelectedLineTable == null) interactionDatabandSelectedLineTable = new ElledorHashtable();
                return interactionDatabandSelectedLineTable;
            }
            set
            {
                interactionDatabandSelectedLineTable = value;
            }
        }
        internal bool LockDatabandSelectedLine = false;

        private static ElledorHashtable interactionDatabandSelectedLineTable = null;

        /// <summary>
        /// Maps a container object to the ElledorStyle it had before an interaction style was
        /// applied.
        /// </summary>
        public static ElledorHashtable InteractionStoredInteractionComponentStyles
        {
            get
            {
                if (interactionStoredInteractionComponentStyles == null) interactionStoredInteractionComponentStyles = new ElledorHashtable();
                return interactionStoredInteractionComponentStyles;
            }
            set
            {
                interactionStoredInteractionComponentStyles = value;
            }
        }
        private static ElledorHashtable interactionStoredInteractionComponentStyles = null;

        /// <summary>
        /// Maps a component name to the container currently shown as selected.
        /// </summary>
        public static ElledorHashtable InteractionStoredInteractionComponentSelected
        {
            get
            {
                if (interactionStoredInteractionComponentSelected == null) interactionStoredInteractionComponentSelected = new ElledorHashtable();
                return interactionStoredInteractionComponentSelected;
            }
            set
            {
                interactionStoredInteractionComponentSelected = value;
            }
        }
        private static ElledorHashtable interactionStoredInteractionComponentSelected = null;

        /// <summary>
        /// Maps a chart component to the geometry interaction used for its mouse-leave event.
        /// </summary>
        public static ElledorHashtable InteractionChartComponentToInteraction
        {
            get
            {
                if (interactionChartComponentToInteraction == null) interactionChartComponentToInteraction = new ElledorHashtable();
                return interactionChartComponentToInteraction;
            }
            set
            {
                interactionChartComponentToInteraction = value;
            }
        }
        private static ElledorHashtable interactionChartComponentToInteraction = null;

        /// <summary>
        /// Components that get a mouse-leave when the pointer exits the view.
        /// </summary>
        public static ElledorHashtable InteractionComponentsMouseOver
        {
            get
            {
                if (interactionComponentsMouseOver == null) interactionComponentsMouseOver = new ElledorHashtable();
                return interactionComponentsMouseOver;
            }
            set
            {
                interactionComponentsMouseOver = value;
            }
        }
        private static ElledorHashtable interactionComponentsMouseOver = null;
        #endregion

        #region Chart interactions
        /// <summary>
        /// Repeats the chart mouse-down while the interaction asks to be recalled. It is created on
        /// first need and reused.
        /// </summary>
        private DispatcherTimer chartInteractionRecallTimer;
        /// <summary>
        /// Set when a chart mouse-down enables dragging. While it is true, the chart click,
        /// mouse-up, mouse-leave and mouse-down handlers return early. It is cleared at the end of
        /// each pointer release.
        /// </summary>
        private bool chartInteractionDragEnabled = false;

        /// <summary>
        /// Start point of the current chart drag, recorded with the dragged chart when drag mode
        /// begins.
        /// </summary>
        public static Point InteractionChartInteractionDragStartPoint;
        public static ElledorCellGeom InteractionChartInteractionDragGeom;
        public static ElledorChart InteractionChartInteractionDragChart;
        #endregion
        #endregion /Fields

        #region Methods.Collect
        /// <summary>
        /// Drops the find helper, the text editor and the highlight table so each is created anew
        /// on next use. The highlight table is emptied before it is dropped.
        /// </summary>
        internal void ToolsCollect()
        {
            this.findHelper = null;
            this.textEditor = null;
            if (this.highlights == null) return;

            this.highlights.Clear();
            this.highlights = null;
        }

        /// <summary>
        /// Resets all static interaction state: the page request, the main report, the chart drag
        /// and recall targets, and every shared table. Each table is emptied and then set to null.
        /// </summary>
        public void InteractionCollect()
        {
            InteractionSelectedCurrentPrintPage = InteractionSelectedCurrentPrintPageNone;
            InteractionMainReport = null;
            InteractionChartInteractionLatestChart = null;
            InteractionChartInteractionDragGeom = null;
            InteractionChartInteractionDragChart = null;

            if (InteractionReports != null)
            {
                InteractionReports.Clear();
                InteractionReports = null;
            }

            if (InteractionDatabandSelectedLineTable != null)
            {
                InteractionDatabandSelectedLineTable.Clear();
                InteractionDatabandSelectedLineTable = null;
            }

            if (InteractionStoredInteractionComponentStyles != null)
            {
                InteractionStoredInteractionComponentStyles.Clear();
                InteractionStoredInteractionComponentStyles = null;
            }

            if (InteractionStoredInteractionComponentSelected != null)
            {
                InteractionStoredInteractionComponentSelected.Clear();
                InteractionStoredInteractionComponentSelected = null;
            }

            if (InteractionChartComponentToInteraction != null)
            {
                InteractionChartComponentToInteraction.Clear();
                InteractionChartComponentToInteraction = null;
            }

            if (InteractionComponentsMouseOver != null)
            {
                InteractionComponentsMouseOver.Clear();
                InteractionComponentsMouseOver = null;
            }
        }
        #endregion

        #region Methods.Find
        /// <summary>
        /// Does nothing for empty text. Otherwise it starts a forward search with the match-case
        /// and whole-word options, where an unset check box counts as off. It then repositions the
        /// highlights over the found components and shows a message when nothing is found.
        /// </summary>
        internal async Task InvokeFindNextAsync()
        {
            var text = this.ribbon2013MainMenu.textBoxFind.Text;
            if (text.Length == 0)
                return;

            this.ribbon2013MainMenu.buttonFindClose.Visibility = Visibility.Visible;
            this.FindHelper.StartFind(this.viewerControl, text, this.ribbon2013MainMenu.checkBoxMatchCase.IsChecked == true, this.ribbon2013MainMenu.checkBoxWholeWord.IsChecked == true);

            UpdateHighlightsPlacement();
            if (this.FindHelper.FindedComponents == null || this.FindHelper.FindedComponents.Count == 0)
                await ElledorMessageBox.ShowAsync(ElledorLocalization.Get("Editor", "CantFind"), ElledorLocalization.Get("FormViewer", "title"), ElledorMessageBoxButton.OK);
        }

        /// <summary>
        /// Same as InvokeFindNextAsync, but searches backwards.
        /// </summary>
        internal async Task InvokeFindPreviousAsync()
        {
            var text = this.ribbon2013MainMenu.textBoxFind.Text;
            if (text.Length == 0)
                return;

            this.ribbon2013MainMenu.buttonFindClose.Visibility = Visibility.Visible;
            this.FindHelper.StartFindPrevious(this.viewerControl, text, this.ribbon2013MainMenu.checkBoxMatchCase.IsChecked == true, this.ribbon2013MainMenu.checkBoxWholeWord.IsChecked == true);

            UpdateHighlightsPlacement();
            if (this.FindHelper.FindedComponents == null || this.FindHelper.FindedComponents.Count == 0)
                await ElledorMessageBox.ShowAsync(ElledorLocalization.Get("Editor", "CantFind"), ElledorLocalization.Get("FormViewer", "title"), ElledorMessageBoxButton.OK);
        }

        /// <summary>
        /// Hides the close button even when no report is loaded. With a report, it also clears the
        /// search text, ends the search and removes the highlight visuals.
        /// </summary>
        internal void InvokeFindClose()
        {
            this.ribbon2013MainMenu.buttonFindClose.Visibility = Visibility.Collapsed;
            if (this.viewerControl.actualReport == null) return;

            this.ribbon2013MainMenu.textBoxFind.Text = string.Empty;
            if (this.FindHelper != null) this.FindHelper.CloseFind(this.viewerControl.actualReport);
            RemoveHighlights();
            this.Highlights.Clear();
        }
        #endregion

        #region Methods.Parameters
        internal void ParametersCollect()
        {
            if (this.ParametersDataColumnsVariables == null) return;

            this.ParametersDataColumnsVariables.Clear();
            this.ParametersDataColumnsVariables = null;
        }
        #endregion

        #region Methods.Editable
        /// <summary>
        /// Sets EditableIsEditableComponentsPresent when any component on any rendered page is
        /// editable; the scan stops at the first one. A null report leaves it false.
        /// </summary>
        internal void EditableCheckEditableComponents(ElledorReport report)
        {
            this.EditableIsEditableComponentsPresent = false;
            if (report == null) return;

            foreach (ElledorPage page in report.RenderedPages)
            {
                ElledorComponentsCollection comps = page.GetComponents();
                foreach (ElledorComponent comp in comps)
                {
                    if (!(comp is IElledorEditable) || !((IElledorEditable)comp).Editable) continue;

                    this.EditableIsEditableComponentsPresent = true;
                    return;
                }
            }
        }

        internal bool EditableIsEditableComponentsPresent = false;
        #endregion

        #region Methods.Bookmarks
        /// <summary>
        /// True only when the report has at least one bookmark.
        /// </summary>
        internal void BookmarksCheckBookmarks(ElledorReport report)
        {
            this.BookmarksIsBookmarksPresent = false;
            if (report != null && report.Bookmark != null && report.Bookmark.Bookmarks.Count > 0)
            {
                this.BookmarksIsBookmarksPresent = true;
            }
        }

        internal bool BookmarksIsBookmarksPresent = false;
        #endregion

        #region Method.ReportTabs
        /// <summary>
        /// Appends a drill-down report as a tab; a null report is ignored. The main report is added
        /// first when the list is empty, so it occupies index 0. The source component is stored in
        /// the item's Tag, which lets ViewClick switch to an existing tab instead of drilling down
        /// again from the same component.
        /// </summary>
        public void AddReportToTabs(ElledorReport newReport, ElledorComponent source)
        {
            if (newReport == null) return;

            if (this.TabStripReports.Items.Count == 0)
            {
                AddMainReportToTabs();
            }                

            ComboBoxItem comboBox = new ElledorComboBoxItem()
            {
                Content = newReport.ReportAlias,
                Tag = source
            };

            InteractionReports.Add(newReport);
            this.TabStripReports.Items.Add(comboBox);
        }

        /// <summary>
        /// Labels the tab with the report alias, or with its name when the alias is empty. The
        /// viewed report becomes the main report only if none is set yet.
        /// </summary>
        private void AddMainReportToTabs()
        {
            ComboBoxItem comboBox = new ElledorComboBoxItem()
            {
                Content = string.IsNullOrEmpty(this.viewerControl.actualReport.ReportAlias)? this.viewerControl.actualReport.ReportName : this.viewerControl.actualReport.ReportAlias
            };

            if (InteractionMainReport == null)
                InteractionMainReport = this.viewerControl.actualReport;

            InteractionReports.Add(this.viewerControl.actualReport);
            this.TabStripReports.Items.Add(comboBox);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Width of the visible part of the scroll viewer, used to centre page visuals.
        /// </summary>
        internal double WidthOfView
        {
            get
            {
                return this.scrollViewer.ViewportWidth;
            }
        }

        internal double HeightOfView
        {
            get
            {
                return this.scrollViewer.ViewportHeight;
            }
        }
        #endregion

        #region Methods.Sheduler
        /// <summary>
        /// Resets View for a new report. It shows print page 0 and lays out the three page visuals
        /// at a placeholder size of 828 by 1171 until the real page is drawn. Root is centred, Next
        /// waits off-screen to the right and Previous waits at -900 to the left. With a viewport
        /// 1200 wide and 800 high, Root gets left (1200 - 826) / 2 = 187 and top 10, since 800 is
        /// below 1171.
        /// </summary>
        internal void AssignNewReport()
        {
            this.View.Clear();
            if (this.viewerControl.actualReport != null) 
                this.viewerControl.actualReport.CurrentPrintPage = 0;
            if (this.viewerControl.actualReport == null)
                return;
            
            for (int index = 0; index < 3; index++)
            {
                ElledorPageVisual pageVisual = this.View.VisualPages[index];

                #region Set visual page size
                pageVisual.Width = 828;
                pageVisual.Height = 1171;

                pageVisual.DestTop = this.HeightOfView < 1171 ? 10 : (int)((this.HeightOfView - 1171) / 2);
                pageVisual.Top = pageVisual.DestTop;
                #endregion

                switch (index)
                {
                    case 0:
                        {
                            pageVisual.PagePosition = ElledorVisualPagePosition.Root;
                            pageVisual.Visibility = Visibility.Visible;

                            pageVisual.DestLeft = this.WidthOfView < 826 ? 10 : (int)((this.WidthOfView - 826) / 2);
                            pageVisual.Left = pageVisual.DestLeft;
                        }
                        break;
                    case 1:
                        {
                            pageVisual.PagePosition = ElledorVisualPagePosition.Next;
                            pageVisual.Visibility = Visibility.Collapsed;
                            pageVisual.DestLeft = this.WidthOfView + 150;
                            pageVisual.Left = pageVisual.DestLeft;
                        }
                        break;
                    case 2:
                        {
                            pageVisual.PagePosition = ElledorVisualPagePosition.Previous;
                            pageVisual.Visibility = Visibility.Collapsed;
                            pageVisual.DestLeft = -900;
                            pageVisual.Left = pageVisual.DestLeft;
                        }
                        break;
                }

                this.View.AddVisual(pageVisual);
            }
        }

        /// <summary>
        /// Returns the visual holding the given role. Index 2 is returned when neither of the first
        /// two matches, without checking its role.
        /// </summary>
        internal ElledorPageVisual GetVisualPage(ElledorVisualPagePosition pos)
        {
            if (this.View.VisualPages[0].PagePosition == pos)
                return this.View.VisualPages[0];

            if (this.View.VisualPages[1].PagePosition == pos)
                return this.View.VisualPages[1];

            return this.View.VisualPages[2];
        }

        /// <summary>
        /// Rotates the three visuals' roles for a page turn and starts the slide. When moving to
        /// Previous, the Root visual becomes Previous and slides off to the right. The Next visual
        /// becomes Root and slides to the centre. The Previous visual becomes Next and jumps at
        /// once off the left edge. Moving to Next mirrors this, and Root does nothing.
        /// </summary>
        internal void AssignNewVisualPage(ElledorVisualPagePosition animationMode)
        {
            if (animationMode == ElledorVisualPagePosition.Root)
                return;

            ElledorPageVisual rootPageVisual;
            ElledorPageVisual newPageVisual;
            ElledorPageVisual currentPageVisual;

            double destLeftRoot;
            double oldLeftRoot;

            if (animationMode == ElledorVisualPagePosition.Previous)
            {
                #region Assign new Prev Page
                // All three visuals are looked up before any role changes, since GetVisualPage
                // finds them by role.
                rootPageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
                newPageVisual = this.GetVisualPage(ElledorVisualPagePosition.Next);
                currentPageVisual = this.GetVisualPage(ElledorVisualPagePosition.Previous);
                currentPageVisual.PagePosition = ElledorVisualPagePosition.Next;
                rootPageVisual.PagePosition = ElledorVisualPagePosition.Previous;

                destLeftRoot = this.WidthOfView + 150;
                // The recycled visual parks left of the view by the Root visual's width plus 150;
                // for width 830 that is -980.
                oldLeftRoot = 0 - rootPageVisual.Width - 150;
                #endregion
            }
            else
            {
                #region Assign new Next Page
                rootPageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
                newPageVisual = this.GetVisualPage(ElledorVisualPagePosition.Previous);
                currentPageVisual = this.GetVisualPage(ElledorVisualPagePosition.Next);
                currentPageVisual.PagePosition = ElledorVisualPagePosition.Previous;
                rootPageVisual.PagePosition = ElledorVisualPagePosition.Next;

                destLeftRoot = 0 - currentPageVisual.Width - 150;
                oldLeftRoot = this.WidthOfView + 150;
                #endregion
            }

            newPageVisual.PagePosition = ElledorVisualPagePosition.Root;

            // Horizontal centring of the incoming visual. A 1000-wide viewport and an 830-wide
            // visual give 85; a viewport narrower than the visual gives 10.
            var topNew = this.WidthOfView < newPageVisual.Width ? 10 : (int)((this.WidthOfView - newPageVisual.Width) / 2);

            var newPageVisualDestTop = this.HeightOfView < newPageVisual.Height ? 10 : (int)((this.HeightOfView - newPageVisual.Height) / 2);
            var rootPageVisualDestTop = this.HeightOfView < rootPageVisual.Height ? 10 : (int)((this.HeightOfView - rootPageVisual.Height) / 2);
            var currentPageVisualDestTop = this.HeightOfView < currentPageVisual.Height ? 10 : (int)((this.HeightOfView - currentPageVisual.Height) / 2);

            // Both moving visuals are blanked; RenderCurrentPageContent later draws the page into
            // the new Root.
            currentPageVisual.ShowEmptyPageContent();
            newPageVisual.ShowEmptyPageContent();

            rootPageVisual.AnimateTo(destLeftRoot, rootPageVisualDestTop, TimeSpan.FromMilliseconds(300), TimeSpan.Zero, false, true);
            rootPageVisual.DestLeft = destLeftRoot;
            rootPageVisual.DestTop = rootPageVisualDestTop;

            newPageVisual.DestLeft = topNew;
            newPageVisual.DestTop = newPageVisualDestTop;
            newPageVisual.AnimateTo(topNew, newPageVisualDestTop, TimeSpan.FromMilliseconds(300), TimeSpan.Zero, true, false);

            currentPageVisual.DestLeft = oldLeftRoot;
            currentPageVisual.DestTop = currentPageVisualDestTop;
            // Zero duration places the recycled visual at once.
            currentPageVisual.AnimateTo(oldLeftRoot, currentPageVisualDestTop, TimeSpan.Zero, TimeSpan.Zero, false, true);
        }

        /// <summary>
        /// Roles are rotated first, so the page is drawn into the new Root.
        /// </summary>
        internal void PreviewPageVisual(ElledorVisualPagePosition animationMode)
        {
            this.AssignNewVisualPage(animationMode);
            this.RenderCurrentPageContent();
        }

        /// <summary>
        /// Draws the report's current print page into the Root visual. Nothing is rebuilt when that
        /// visual already shows the same page object. Otherwise the visual is sized to the page's
        /// paint rectangle plus 2, and a canvas of visual components is built and drawn. View then
        /// grows to cover the page with a margin of 20, and the content fades in. When the size
        /// changed, the visual also animates to its new centred position. A missing report or page
        /// shows an empty page.
        /// </summary>
        internal void RenderCurrentPageContent()
        {
            ElledorPageVisual pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);

            #region Draw content to page
            if (this.viewerControl.actualReport != null)
            {
                ElledorPage page = this.viewerControl.actualReport.RenderedPages[this.viewerControl.actualReport.CurrentPrintPage];
                if (page == null)
                {
                    pageVisual.ShowEmptyPageContent();
                }
                else if (pageVisual.Page != page)
                {
                    RectangleD paintPageRect = ElledorRoundHelper.GetPaintRectangle(page, true);
                    RectangleD paintRectBackGround = ElledorRoundHelper.GetPaintRectangle(page, false);

                    #region Resize content
                    // For a paint rectangle of 800 by 1100, the visual becomes 802 by 1102.
                    double widthOfNewContent = paintPageRect.Width + 2;
                    double heightOfNewContent = paintPageRect.Height + 2;

                    bool resizeContent = false;
                    if (pageVisual.Width != widthOfNewContent || pageVisual.Height != heightOfNewContent)
                    {
                        pageVisual.Width = widthOfNewContent;
                        pageVisual.Height = heightOfNewContent;
                        resizeContent = true;
                    }
                    #endregion

                    // The canvas is sized to the background rectangle and offset to centre it. A
                    // 780 by 1080 background in an 802 by 1102 visual gets margins (802 - 780 - 2)
                    // / 2 = 10 and 10. The canvas itself takes no pointer input.
                    Canvas canvas = new Canvas()
                    {
                        IsHitTestVisible = false,
                        VerticalAlignment = VerticalAlignment.Top,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        Width = paintRectBackGround.Width,
                        Height = paintRectBackGround.Height,
                        Margin = new Thickness((int)((widthOfNewContent - paintRectBackGround.Width - 2) / 2), (int)((heightOfNewContent - paintRectBackGround.Height - 2) / 2), 0, 0)
                    };

                    #region Fill canvas
                    foreach (ElledorComponent comp in page.Components)
                    {
                        var uiElement = ElledorVisualComponentHelper.GetViewerVisualComponent(comp);
                        canvas.Children.Add(uiElement);
                    }

                    ElledorPageVisualHelper.DrawPage(canvas, page);
                    #endregion

                    pageVisual.BorderInternal.Background = page.Brush.ToWinRTBrushWithoutTransparency();
                    pageVisual.ShowPageContent(canvas, page);

                    // View is never smaller than the viewport, so scrolling covers the whole page.
                    this.View.Width = Math.Max(this.WidthOfView, widthOfNewContent + 20);
                    this.View.Height = Math.Max(this.HeightOfView, heightOfNewContent + 20);

                    #region Animation
                    pageVisual.AnimateOpacityTo(1, 0.3);

                    if (resizeContent)
                    {
                        var left = this.WidthOfView < widthOfNewContent ? 10 : (int)((this.WidthOfView - widthOfNewContent) / 2);
                        var top = this.HeightOfView < heightOfNewContent ? 10 : (int)((this.HeightOfView - heightOfNewContent) / 2);
                        pageVisual.AnimateTo(left, top, widthOfNewContent, heightOfNewContent, 0.3, 0);
                        pageVisual.DestLeft = left;
                        pageVisual.DestTop = top;
                    }
                    #endregion
                }
            }
            else
            {
                pageVisual.ShowEmptyPageContent();
            }
            #endregion
        }
        
        /// <summary>
        /// Swaps in a new report. Animations are locked during the swap. Sort markers are refreshed
        /// on the outgoing report while actualReport still points to it, and editable components
        /// and bookmarks are checked on the incoming one. The tabs and the selected-line table are
        /// cleared unless the matching lock flag is set. After assignment the view is reset,
        /// scrolled to the top and drawn, and the parameters button and ribbon are updated.
        /// </summary>
        internal void SetNewReport(ElledorReport value)
        {
            ElledorVisual.LockAnimation = true;
            
            #region interactions
            this.RefreshInteractions(this.viewerControl.actualReport);
            this.EditableCheckEditableComponents(value);
            this.BookmarksCheckBookmarks(value);

            if (this.LockRefreshReports == false)
            {
                InteractionReports.Clear();

                this.StackPanelReports.Visibility = Visibility.Collapsed;
                this.TabStripReports.Items.Clear();
            }
            
            if (this.LockDatabandSelectedLine == false) InteractionDatabandSelectedLineTable = null;
            #endregion

            this.viewerControl.actualReport = value;
            // A report with no rendered pages gets one blank page, so RenderedPages has an entry
            // at index 0 for the print page set by AssignNewReport.
            if (value != null && value.RenderedPages.Count == 0) value.RenderedPages.Add(new ElledorPage(value));

            this.AssignNewReport();

            this.scrollViewer.ScrollToVerticalOffset(0);
            this.scrollViewer.ScrollToHorizontalOffset(0);
            this.RenderCurrentPageContent();
            this.RefreshDialogs();

            ElledorVisual.LockAnimation = false;
            
            ribbon2013MainMenu.UpdateControlsState();
        }

        /// <summary>
        /// Only the Root visual is updated.
        /// </summary>
        internal void InvalidateVisualComponent(ElledorComponent comp)
        {
            ElledorPageVisual pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
            pageVisual.UpdateVisualComponent(comp);
        }

        public void UpdateCurrentVisualPageContent()
        {
            ElledorPageVisual pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
            if (pageVisual != null) pageVisual.ResetPage();

            this.RenderCurrentPageContent();
        }

        /// <summary>
        /// Places a selection visual over every highlighted component on the Root page. A clone of
        /// Highlights tracks which entries are still needed: each component visited is set to null
        /// in the clone. Whatever is still non-null afterwards is removed from Highlights and View.
        /// Existing visuals animate to the new rectangle, while new ones start 10 by 10 at the
        /// component's corner and grow. Each animation starts one delay step after the previous
        /// one, and new visuals use half the accumulated step.
        /// </summary>
        public void UpdateHighlightsPlacement()
        {
            bool editorPresent = this.TextEditor.Editor != null;
            if (this.viewerControl.actualReport == null) return;

            double timeDelay = this.GetTimeDelay();
            double timeDelayStep = 0;

            System.Collections.ElledorHashtable hashtable = (System.Collections.ElledorHashtable)this.Highlights.Clone();

            ElledorPageVisual pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
            if (pageVisual != null)
            {
                ElledorPage page = pageVisual.Page;
                ElledorComponentsCollection comps = page.GetComponents();
                
                foreach (ElledorComponent comp in comps)
                {
                    if(comp.HighlightState == ElledorHighlightState.Hide)
                        continue;

                    // While the editor is open, the underlined component being edited gets no
                    // highlight.
                    if (editorPresent && comp.HighlightState == ElledorHighlightState.Underline)
                        continue;

                    hashtable[comp] = null;
                    RectangleD rectD = this.GetComponentRect(comp, true);
                    // Right-to-left mirrors the rectangle. Visual width 830, DestLeft 85, X 100
                    // and width 200 give 830 - 100 + 85 + 85 - 200 = 700.
                    if (this.viewerControl.FlowDirection == FlowDirection.RightToLeft)
                    {
                        var newLeft = (pageVisual.Width - rectD.X + pageVisual.DestLeft + pageVisual.DestLeft - rectD.Width);
                        rectD.X = newLeft;
                    }

                    // Underlined components get a frame 2 larger on each side.
                    if (comp.HighlightState == ElledorHighlightState.Underline)
                        rectD.Inflate(2, 2);

                    ElledorSelectionVisual selectionVisual = null;
                    if (this.Highlights.ContainsKey(comp)) 
                        selectionVisual = this.Highlights[comp];

                    if (selectionVisual == null)
                    {
                        selectionVisual = new ElledorSelectionVisual
                        {
                            Left = rectD.X,
                            Top = rectD.Y
                        };

                        // With the find tool active, new visuals start one viewport width left of
                        // the component and move into place.
                        if (this.viewerControl.IsToolFindActivated)
                            selectionVisual.Left -= this.WidthOfView;

                        selectionVisual.Width = 10;
                        selectionVisual.Height = 10;

                        this.Highlights[comp] = selectionVisual;
                        this.View.AddVisual(selectionVisual);
                        
                        selectionVisual.AnimateTo(rectD.X, rectD.Y, rectD.Width, rectD.Height, 0.4, timeDelayStep / 2);
                    }
                    else
                    {
                        selectionVisual.AnimateTo(rectD.X, rectD.Y, rectD.Width, rectD.Height, 0.4, timeDelayStep);
                    }

                    selectionVisual.AnimateBorderColorTo(comp.HighlightState);
                    timeDelayStep += timeDelay;
                }
            }

            // Iterates the clone's keys, so removing from Highlights inside the loop does not
            // disturb the enumeration.
            foreach (ElledorComponent comp in hashtable.Keys)
            {
                var selectionVisual = hashtable[comp] as ElledorSelectionVisual;
                if (selectionVisual == null)
                    continue;

                this.Highlights.Remove(comp);
                this.View.RemoveVisual(selectionVisual);
            }
        }

        /// <summary>
        /// Removes every visual except page visuals, then empties Highlights. The index only
        /// advances past kept page visuals, since removing a visual shifts the next one into the
        /// same position.
        /// </summary>
        public void RemoveHighlights()
        {
            int index = 0;

            while (index < this.View.Visuals.Count)
            {
                ElledorVisual visual = this.View.Visuals[index];
                if (visual is ElledorPageVisual)
                {
                    index++;
                    continue;
                }

                this.View.RemoveVisual(visual);
            }

            this.Highlights.Clear();
        }

        /// <summary>
        /// Moves to the component's page and frames the component. A single bookmark visual is
        /// reused. The first call creates it fully transparent at the component's rectangle, and
        /// later calls animate it there. Either way it fades to 0.9 opacity. The rectangle grows by
        /// 1 on each side, so the frame sits around the component.
        /// </summary>
        public void ShowBookmark(ElledorComponent component)
        {
            this.viewerControl.CurrentPrintPage = component.Report.RenderedPages.IndexOf(component.Page);
            ElledorBookmarkVisual bookmark = this.GetBookmark();
            RectangleD rectD = this.GetComponentRect(component, true);
            rectD.Inflate(1, 1);

            if (bookmark == null)
            {
                bookmark = new ElledorBookmarkVisual
                {
                    Opacity = 0,
                    Left = rectD.X,
                    Top = rectD.Y,
                    Width = rectD.Width,
                    Height = rectD.Height
                };

                this.View.AddVisual(bookmark);
            }
            else
            {
                bookmark.AnimateTo(rectD.X, rectD.Y, rectD.Width, rectD.Height, 0.5, 0.1);
            }

            bookmark.AnimateOpacityTo(0.9, 0.5, 0.1);
        }

        /// <summary>
        /// First bookmark visual on View, or null.
        /// </summary>
        internal ElledorBookmarkVisual GetBookmark()
        {
            return this.View.Visuals.FirstOrDefault(r => r is ElledorBookmarkVisual) as ElledorBookmarkVisual;
        }
        #endregion

        #region Methods.Utils
        /// <summary>
        /// Halves the 0.1 stagger each time the visual count, halved in step, is still at least 8.
        /// So 5 visuals give 0.1, 8 give 0.05 and 20 give 0.025.
        /// </summary>
        private double GetTimeDelay()
        {
            var delay = 0.1;
            var countVisuals = this.View.Visuals.Count;
            while (countVisuals >= 8)
            {
                delay /= 2;
                countVisuals /= 2;
            }

            return delay;
        }

        /// <summary>
        /// Searches rendered pages in order, checking each page itself before its components.
        /// Returns the first whose tag text equals the value, or null.
        /// </summary>
        private ElledorComponent FindComponentByTag(string value)
        {
            foreach (ElledorPage page in this.viewerControl.actualReport.RenderedPages)
            {
                if (page.TagValue != null && page.TagValue.ToString() == value)
                    return page;

                ElledorComponentsCollection comps = page.GetComponents();

                foreach (ElledorComponent comp in comps)
                {
                    if (comp.TagValue != null && comp.TagValue.ToString() == value)
                        return comp;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as FindComponentByTag, but on bookmark text.
        /// </summary>
        private ElledorComponent FindComponentByBookmark(string value)
        {
            foreach (ElledorPage page in this.viewerControl.actualReport.RenderedPages)
            {
                if (page.BookmarkValue != null && page.BookmarkValue.ToString() == value)
                    return page;

                ElledorComponentsCollection comps = page.GetComponents();

                foreach (ElledorComponent comp in comps)
                {
                    if (comp.BookmarkValue != null && comp.BookmarkValue.ToString() == value)
                    {
                        return comp;
                    }
                }
            }
            return null;
        }
           
        /// <summary>
        /// Returns the component's paint rectangle. When asked, it is shifted into View coordinates
        /// by the Root visual's target position, an inset of 3 and the page margins converted by
        /// ConvertToHInches and rounded. With DestLeft 85 and a left margin converting to 39.4, X
        /// grows by 85 + 3 + 39 = 127. The margins come from the Root visual's page.
        /// </summary>
        internal RectangleD GetComponentRect(ElledorComponent comp, bool applyOffsetOnPage)
        {
            RectangleD rectD = ElledorRoundHelper.GetPaintRectangle(comp);
            if (applyOffsetOnPage)
            {
                var pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
                var page = pageVisual.Page;
                var unit = page.Unit;
                rectD.X += pageVisual.DestLeft + 3 + Math.Round(unit.ConvertToHInches(page.Margins.Left));
                rectD.Y += pageVisual.DestTop + 3 + Math.Round(unit.ConvertToHInches(page.Margins.Top));
            }
            return rectD;
        }

        /// <summary>
        /// The parameters button shows only for a report that is not a document and has at least
        /// one variable requested from the user.
        /// </summary>
        private void RefreshDialogs()
        {
            var visibility = Visibility.Collapsed;

            if (this.viewerControl.actualReport != null && !this.viewerControl.actualReport.IsDocument)
            {
                foreach (ElledorVariable variable in this.viewerControl.actualReport.Dictionary.Variables)
                {
                    if (!variable.RequestFromUser) continue;

                    visibility = Visibility.Visible;
                    break;
                }
            }

            this.ribbon2013MainMenu.buttonParameters.Visibility = visibility;
        }

        #endregion
        
        #region EventHandlers.TopAppBar
        private void TopAppBarClosed(object sender, object e)
        {
            this.Margin = new Thickness(0);
        }

        /// <summary>
        /// Pushes the content down 150 while the top app bar is open.
        /// </summary>
        private void TopAppBarOpened(object sender, object e)
        {
            this.Margin = new Thickness(0, 150, 0, 0);
        }
        #endregion

        #region EventHanlders.Viewer
        /// <summary>
        /// Handles a press. In editor mode it acts on the first editor component under the pointer:
        /// check boxes cycle between their values, and other components become the edited one. The
        /// press flag is cleared in that mode, so the following release does not trigger drill-down
        /// or sorting. Otherwise, each component under the pointer, with the page itself added to
        /// the list, gets a chart mouse-down.
        /// </summary>
        private void ViewPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            this.isLeftMouseButtonPressed = true;

            PointerPoint point = e.GetCurrentPoint(this.View);

            #region Editor
            if (this.viewerControl.IsToolEditorActivated)
            {
                this.isLeftMouseButtonPressed = false;
                foreach (ElledorComponent comp in this.TextEditor.AllComponents)
                {
                    RectangleD rect = this.GetComponentRect(comp, true);

                    if (rect.Contains(point.Position))
                    {
                        var checkBox = comp as Stimulsoft.Report.Components.ElledorCheckBox;
                        if (checkBox != null)
                        {
                            string[] array = null;
                            // The separator is the first of '/', ';' or ',' found in Values. When
                            // there is none, the value is left alone and only a redraw happens.
                            if (checkBox.Values.IndexOf('/') != -1)
                            {
                                array = checkBox.Values.Split('/');
                            }
                            else if (checkBox.Values.IndexOf(';') != -1)
                            {
                                array = checkBox.Values.Split(';');
                            }
                            else if (checkBox.Values.IndexOf(',') != -1)
                            {
                                array = checkBox.Values.Split(',');
                            }

                            if (array != null)
                            {
                                // A null value, or one equal to the second option
                                // (case-insensitive and trimmed), switches to the first option;
                                // anything else switches to the second. With "Yes/No", "no"
                                // becomes "Yes" and "Yes" becomes "No". Since a separator was
                                // found, Split gives at least two parts, so array[1] exists.
                                if (checkBox.CheckedValue == null ||
                                    System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToLower(checkBox.CheckedValue.ToString()).Trim() ==
                                    System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToLower(array[1]).Trim())
                                {
                                    checkBox.CheckedValue = array[0];
                                }
                                else
                                {
                                    checkBox.CheckedValue = array[1];
                                }
                            }

                            this.InvalidateVisualComponent(comp);
                        }
                        else
                        {
                            // The old editor is closed and its component's underline reset to Show
                            // before the index moves. Then the new component is underlined and a
                            // new editor is created.
                            this.TextEditor.DestroyEditor(this.viewerControl);
                            this.TextEditor.Component.HighlightState = ElledorHighlightState.Show;
                            this.TextEditor.Index = this.TextEditor.Components.IndexOf(comp);
                            comp.HighlightState = ElledorHighlightState.Underline;
                            this.TextEditor.CreateEditor(this.viewerControl);
                            this.UpdateHighlightsPlacement();
                        }

                        break;
                    }
                }
            }
            #endregion

            #region Chart interaction
            else
            {
                var pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
                var comps = pageVisual.Page.GetComponents();
                // The page joins the hit list, so it is tested like any component.
                comps.Add(pageVisual.Page);
                foreach (ElledorComponent comp in comps)
                {
                    var rect = this.GetComponentRect(comp, true);
                    if (rect.Contains(point.Position))
                    {
                        this.ProcessChartInteractionMouseDown(point.Position, comp, rect);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Handles a release. It ends hand mode with a final move, then runs ViewClick while the
        /// press flag is still set, and then clears the flag. After that it jumps to a page
        /// requested by an interaction and sends chart mouse-ups to the components under the
        /// pointer. Ending any chart drag comes last, so a drag's own release produces no mouse-up.
        /// </summary>
        private async void ViewPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.viewerControl.IsHandModeActivated)
            {
                this.OnPointerMoved(e);
                this.viewerControl.isHandModeActivated = false;
            }

            PointerPoint point = e.GetCurrentPoint(this.View);

            #region Chart interaction
            await this.ViewClick(point.Position);

            this.isLeftMouseButtonPressed = false;
            if (InteractionSelectedCurrentPrintPage != InteractionSelectedCurrentPrintPageNone)
                this.viewerControl.CurrentPrintPage = InteractionSelectedCurrentPrintPage;

            var pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
            if (pageVisual != null)
            {
                var comps = pageVisual.Page.GetComponents();
                comps.Add(pageVisual.Page);
                foreach (ElledorComponent comp in comps)
                {
                    var rect = this.GetComponentRect(comp, true);
                    if (rect.Contains(point.Position))
                    {
                        this.ProcessChartInteractionMouseUp(point.Position, comp, rect);
                    }
                }
            }
            this.ProcessChartInteractionDragStop();
            #endregion
        }

        /// <summary>
        /// Runs the click actions for every component under the point on the Root visual, page
        /// included. Each component raises its own and the report's click events and gets selection
        /// handling, then chart click results are applied. A chart hyperlink is followed, and a
        /// series drill-down ends the method. With the button pressed, a component that already
        /// opened a tab just selects that tab. Otherwise sorting, drill-down and collapsing are
        /// tried in that order, and finally the component's hyperlink is followed.
        /// </summary>
        private async Task ViewClick(Point pts)
        {
            var pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);

            #region Chart editor interaction
            var isMouseDown = false;
            if (pageVisual.InputHitTest(pts))
            {
                #region Process interactions
                var comps = pageVisual.Page.GetComponents();
                comps.Add(pageVisual.Page);
                foreach (ElledorComponent child in comps)
                {
                    var rect = this.GetComponentRect(child, true);
                    if (!rect.Contains(pts.X, pts.Y))
                        continue;

                    child.InvokeClick(child, EventArgs.Empty);
                    this.viewerControl.actualReport.InvokeClick(child, EventArgs.Empty);
                    this.InvokeClickComponentInteraction(child);

                    #region IStiGeomInteraction
                    var res = this.ProcessChartInteractionClick(pts, child, rect);
                    if (!string.IsNullOrEmpty(res.HyperlinkString))
                        this.ProcessHyperlinkString(res.HyperlinkString);

                    if (this.isLeftMouseButtonPressed && res.InteractionData != null && res.InteractionData.Series != null && res.InteractionData.Series.Interaction != null && res.InteractionData.Series.Interaction.DrillDownEnabled)
                    {
                        await this.ProcessDrillDownAsync(child, null, res.InteractionData, pageVisual.Page);
                        return;
                    }
                    #endregion

                    #region IStiInteraction
                    if (this.isLeftMouseButtonPressed == false) continue;

                    var component = child as IElledorInteraction;
                    IElledorInteraction isMouseDownComp = component;
                    var tabItemLatestIndex = 0;
                    // Tags hold the component that opened a tab. A reference match selects that
                    // tab and clears isMouseDownComp, so no new drill-down starts.
                    foreach (ComboBoxItem item in this.TabStripReports.Items)
                    {
                        if (item.Tag == isMouseDownComp)
                        {
                            this.TabStripReports.SelectedIndex = tabItemLatestIndex;
                            isMouseDownComp = null;
                            break;
                        }

                        tabItemLatestIndex++;
                    }

                    if (isMouseDownComp != null && isMouseDownComp.Interaction != null)
                    {
                        var report = this.viewerControl.Report;
                        // A true result ends the click here. When isMouseDown is set, the loop
                        // stops so the render below runs once.
                        var isRefresh = ElledorViewerContentInternalPresenter.ProcessInteractionSorting(component, report, pageVisual.Page, child, ref isMouseDown);
                        if (isRefresh) return;
                        if (isMouseDown) break;

                        #region IStiInteraction, IStiDrillDown.DrillDown
                        var item1 = isMouseDownComp.Interaction;
                        if (item1 != null && item1.DrillDownEnabled)
                        {
                            await this.ProcessDrillDownAsync(child, item1, null, pageVisual.Page);
                            return;
                        }
                        #endregion

                        #region IStiInteraction, IStiCollapsing.Collapsing
                        isRefresh = ElledorViewerContentInternalPresenter.ProcessInteractionCollapsing(component, report, pageVisual.Page, child, ref isMouseDown);
                        if (isRefresh) return;
                        if (isMouseDown) break;
                        #endregion
                    }

                    #region IStiInteraction.Behavior
                    if (child.HyperlinkValue != null)
                        this.ProcessHyperlinkString(child.HyperlinkValue.ToString());
                    #endregion
                    #endregion
                }
                #endregion

                #region Collapsing
                // Re-renders after sorting or collapsing and keeps the page number the user was
                // on. RefreshInternal relinks pages and components to the report and redraws the
                // Root visual. It runs with the flag resets in finally.
                if (isMouseDown)
                {
                    var currCurrentPrintPage = this.viewerControl.CurrentPrintPage;
                    try
                    {
                        this.BlockHandMove = true;
                        this.viewerControl.actualReport.IsInteractionRendering = true;
                        await this.viewerControl.actualReport.RenderAsync();
                        this.RefreshInteractions();
                    }
                    finally
                    {
                        this.viewerControl.actualReport.IsInteractionRendering = false;
                        this.ribbon2013MainMenu.RefreshPageNofM();
                        this.RefreshInternal();
                        this.BlockHandMove = false;
                    }


                    this.viewerControl.CurrentPrintPage = currCurrentPrintPage;
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Ends press and hand mode, sends a chart mouse-leave to every component recorded as under
        /// the pointer, then forgets them.
        /// </summary>
        private void ViewPointerExited(object sender, PointerRoutedEventArgs e)
        {
            this.isLeftMouseButtonPressed = false;
            this.viewerControl.isHandModeActivated = false;

            if (InteractionComponentsMouseOver != null)
            {
                foreach (ElledorComponent comp in InteractionComponentsMouseOver.Values)
                {
                    this.ProcessChartInteractionMouseLeave(comp);
                }
            }
            InteractionComponentsMouseOver.Clear();
        }
        #endregion

        #region Methods.Chart interactions
        private void StopRecallTimer()
        {
            if (this.chartInteractionRecallTimer != null)
                this.chartInteractionRecallTimer.Stop();
        }

        /// <summary>
        /// Ignored during a drag. The recall timer is stopped on any release, even one off a chart.
        /// For a chart, the geometry under the point gets a mouse-up. The chart is redrawn and the
        /// geometry cache reset only when the interaction asks for it.
        /// </summary>
        private void ProcessChartInteractionMouseUp(Point pts, ElledorComponent comp, RectangleD rect)
        {
            if (this.chartInteractionDragEnabled)
                return;

            this.StopRecallTimer();

            if (!(comp is ElledorChart))
                return;

            ElledorCellGeom cell;
            var interaction = ElledorChartInteractionHelper.GetInteraction(comp as ElledorChart, rect, (float)pts.X, (float)pts.Y, out cell);
            if (interaction == null)
                return;

            var opt = new ElledorInteractionOptions();
            interaction.InvokeMouseUp(opt);
            if (!opt.UpdateContext)
                return;

            this.InvalidateVisualComponent(comp);
            ElledorChartInteractionHelper.ResetChartGeomCache();
        }

        private void ProcessChartInteractionMouseDown(Point pts, ElledorComponent comp, RectangleD rect)
        {
            this.ProcessChartInteractionMouseDown(pts, comp, rect, false);
        }

        /// <summary>
        /// Target of the recall timer: the point, rectangle and chart of the last mouse-down that
        /// asked to be recalled.
        /// </summary>
        public static Point InteractionChartInteractionPoint;
        public static RectangleD InteractionChartInteractionRect;
        public static ElledorChart InteractionChartInteractionLatestChart = null;
        /// <summary>
        /// Sends a mouse-down to the chart geometry under the point. When the hit is a cell, the
        /// mouse point is made relative to that cell: a pointer at (300, 200), a chart rectangle at
        /// (100, 50) and a cell at (40, 30) give (160, 120). When the interaction updates and asks
        /// to be recalled, the recall timer is armed. When it allows dragging, drag mode starts
        /// with this point and chart.
        /// </summary>
        private void ProcessChartInteractionMouseDown(Point pts, ElledorComponent comp, RectangleD rect, bool calledFromTimer)
        {
            if (this.chartInteractionDragEnabled)
                return;

            if (!(comp is ElledorChart))
                return;

            ElledorCellGeom cell;
            var interaction = ElledorChartInteractionHelper.GetInteraction(comp as ElledorChart, rect, (float)pts.X, (float)pts.Y, out cell);
            if (interaction == null)
                return;

            var opt = new ElledorInteractionOptions();

            if (calledFromTimer)
                opt.IsRecalled = true;

            var cellGeom = interaction as ElledorCellGeom;
            if (cellGeom != null && cell != null)
            {
                var cellRect = cell.GetRect(cellGeom);
                opt.MousePoint = new System.Drawing.PointF((float)(pts.X - cellRect.X - rect.X), (float)(pts.Y - cellRect.Y - rect.Y));
                InteractionChartInteractionDragGeom = cellGeom;
            }

            interaction.InvokeMouseDown(opt);
            if (opt.UpdateContext)
            {
                this.InvalidateVisualComponent(comp);
                ElledorChartInteractionHelper.ResetChartGeomCache();

                if (opt.RecallEvent)
                {
                    // A user press starts or restarts the timer with the requested interval and
                    // records the target. The Tick handler, attached once when the timer is
                    // created, calls back here with calledFromTimer true and the recorded target.
                    if (!calledFromTimer)
                    {
                        if (this.chartInteractionRecallTimer == null)
                        {
                            this.chartInteractionRecallTimer = new DispatcherTimer();
                            this.chartInteractionRecallTimer.Tick += (sender, args) =>
                            {
                                this.ProcessChartInteractionMouseDown(InteractionChartInteractionPoint, InteractionChartInteractionLatestChart, InteractionChartInteractionRect, true);
                            };
                        }
                        else
                            this.StopRecallTimer();

                        this.chartInteractionRecallTimer.Interval = opt.RecallTime;

                        InteractionChartInteractionLatestChart = comp as ElledorChart;
                        InteractionChartInteractionPoint = pts;
                        InteractionChartInteractionRect = rect;
                        this.chartInteractionRecallTimer.Start();
                    }
                    else if (calledFromTimer)
                    {
                        // A recalled call restarts the timer, so the new RecallTime takes effect.
                        if (this.chartInteractionRecallTimer != null)
                        {
                            this.chartInteractionRecallTimer.Stop();
                            this.chartInteractionRecallTimer.Interval = opt.RecallTime;
                            this.chartInteractionRecallTimer.Start();
                        }
                    }
                }
            }

            if (!opt.DragEnabled || this.chartInteractionDragEnabled)
                return;

            this.chartInteractionDragEnabled = true;
            InteractionChartInteractionDragStartPoint = pts;
            InteractionChartInteractionDragChart = comp as ElledorChart;
        }

        /// <summary>
        /// Does nothing during a drag or when no geometry interaction is recorded for the
        /// component. Otherwise it sends a mouse-leave, stops the recall timer and redraws when
        /// asked.
        /// </summary>
        private void ProcessChartInteractionMouseLeave(ElledorComponent comp)
        {
            if (this.chartInteractionDragEnabled)
                return;

            var interaction = InteractionChartComponentToInteraction[comp] as IElledorGeomInteraction;
            if (interaction == null)
                return;

            var opt = new ElledorInteractionOptions();
            interaction.InvokeMouseLeave(opt);
            this.StopRecallTimer();

            if (opt.UpdateContext)
            {
                this.InvalidateVisualComponent(comp);
            }
        }

        /// <summary>
        /// Returns an empty result during a drag, for non-charts and when no geometry is hit.
        /// Otherwise it clicks the geometry and returns its hyperlink and series data for
        /// ViewClick.
        /// </summary>
        private ElledorChartInteractionResult ProcessChartInteractionClick(Point pts, ElledorComponent comp, RectangleD rect)
        {
            var res = new ElledorChartInteractionResult();
            if (this.chartInteractionDragEnabled)
                return res;

            var chart = comp as ElledorChart;
            if (chart != null)
            {
                ElledorCellGeom cell;
                var interaction = ElledorChartInteractionHelper.GetInteraction(chart, rect, (float)pts.X, (float)pts.Y, out cell);
                if (interaction != null)
                {
                    var opt = new ElledorInteractionOptions();
                    interaction.InvokeClick(opt);
                    if (opt.UpdateContext)
                    {
                        this.InvalidateVisualComponent(comp);
                        ElledorChartInteractionHelper.ResetChartGeomCache();
                    }

                    res.HyperlinkString = opt.InteractionHyperlink;
                    res.InteractionData = opt.SeriesInteractionData;
                }
            }

            return res;
        }

        private void ProcessChartInteractionDragStop()
        {
            this.chartInteractionDragEnabled = false;
        }
        #endregion

        #region Methods.ViewerControl
        /// <summary>
        /// Sets the Report and Page references of every rendered page and component to the current
        /// report, then blanks and redraws the Root visual.
        /// </summary>
        private void RefreshInternal()
        {
            var report = this.viewerControl.actualReport;
            if (report == null) return;

            foreach (ElledorPage page in report.RenderedPages)
            {
                page.Report = report;
                var comps = page.GetComponents();
                foreach (ElledorComponent comp in comps)
                {
                    comp.Page = page;
                    comp.Report = report;
                }
            }

            #region MyRegion
            ElledorPageVisual pageVisual = this.GetVisualPage(ElledorVisualPagePosition.Root);
            pageVisual.ShowEmptyPageContent();

            this.RenderCurrentPageContent();
            #endregion
        }
        #endregion

        #region ComboBoxReport.EventHandlers
        /// <summary>
        /// Shows the report at the selected tab index, clamped to InteractionReports. An index of
        /// -1 becomes 0, and an index past the end becomes the last report: with 4 reports, index 4
        /// gives 3. LockRefreshReports is set during the assignment, so SetNewReport keeps the tabs
        /// if it runs.
        /// </summary>
        private void TabStripReportsSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            if (this.TabStripReports.Items.Count == 0) return;
            if (InteractionReports.Count == 0) return;

            int tabIndex = this.TabStripReports.SelectedIndex;
            if (tabIndex < 0) tabIndex = 0;
            if (tabIndex < InteractionReports.Count == false) tabIndex = InteractionReports.Count - 1;

            this.LockRefreshReports = true;
            this.viewerControl.Report = InteractionReports[tabIndex];
            this.LockRefreshReports = false;
        }

        /// <summary>
        /// Closes the selected tab, and closing the last tab shows the one before it. The report is
        /// removed first, so the following index refers to the shortened list. With 3 tabs and
        /// index 2 selected, report 2 is removed, report 1 is shown and selected, then item 2 is
        /// removed. When only one tab is left, the panel is hidden and both lists are emptied.
        /// </summary>
        private void ButtonCloseReportClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            int tabIndex = this.TabStripReports.SelectedIndex;
            int currentIndex = tabIndex;
            if (tabIndex == this.TabStripReports.Items.Count - 1) tabIndex--;

            InteractionReports.RemoveAt(currentIndex);

            this.LockRefreshReports = true;
            this.viewerControl.Report = InteractionReports[tabIndex];
            this.LockRefreshReports = false;

            this.TabStripReports.SelectedIndex = tabIndex;
            this.TabStripReports.Items.RemoveAt(currentIndex);

            if (this.TabStripReports.Items.Count == 1)
            {
                this.StackPanelReports.Visibility = Visibility.Collapsed;
                this.TabStripReports.Items.Clear();
                InteractionReports.Clear();
            }
        }
        #endregion
    }
}
