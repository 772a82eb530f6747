/*
 * The partial class is the designer's visual for one report page. It sizes its layers from the
 * page's size and margins, paints the background, watermarks and column guides, and holds one
 * child visual per component inside a content panel. ApplyNewPageSize stores the page and then
 * calls UpdateOnlyPageVisual, RenderPageContent and DrawPageVisualEffects in that order, so the
 * later steps read sizes it has just set. Other methods reorder or refresh the component visuals
 * after selection, moves or band resizing, and match visuals to components by reference. The
 * pointer, manipulation, double-tap and drop handlers pass input on to the designer control's
 * current tool or its services.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Visuals.Designer;
using Stimulsoft.Base.Drawing;
using Windows.Foundation;
using Stimulsoft.Controls.RT.Helpers;
using Windows.UI.Popups;
using Windows.ApplicationModel.DataTransfer;
using Stimulsoft.Report.Design.RT.Visuals.Helpers;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Base.Services;
using Windows.UI.Xaml;
using Windows.UI.Core;
using Windows.UI.Xaml.Input;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.Units;
using Stimulsoft.Base.RT.Helpers;
using ElledorRoundHelper = Stimulsoft.Base.RT.Helpers.ElledorRoundHelper;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Text;

#endregion

namespace Stimulsoft.Report.Design.RT.Visuals
{
	internal sealed partial class ElledorPageVisual : ElledorVisual 
	{
        #region Fields
        /// <summary>
        /// WindowWheelChanged stops and restarts this timer on every wheel event, which restarts
        /// its countdown; TimerWheelTick stops it again and shows the quick-buttons panel.
        /// </summary>
        private DispatcherTimer timerWheel = new DispatcherTimer();

        /// <summary>
        /// Reset to false in ThisManipulationStarting; while it is true, ThisManipulationDelta
        /// completes the manipulation instead of passing deltas to the tool.
        /// </summary>
        private bool forceManipulationsToEnd;

        internal readonly ElledorDesignerControl designerControl = null;
        /// <summary>
        /// Sized to the whole page in ApplyNewPageSize; contentBorderRectangle covers only the area
        /// inside the margins and is offset by the left and top margins.
        /// </summary>
        private readonly Rectangle rootBorderRectangle = new Rectangle();
        private readonly Rectangle contentBorderRectangle = new Rectangle();

        /// <summary>
        /// Both watermark canvases cover the full page; DrawPageVisualEffects puts an image or text
        /// watermark in the first when its ShowImageBehind or ShowBehind flag is true, and in the
        /// second otherwise.
        /// </summary>
        private readonly Canvas canvasWatermarkBehindTruePage = new Canvas();
        private readonly Canvas canvasWatermarkBehindFalsePage = new Canvas();
        /// <summary>
        /// Holds the dashed column guides; it is clipped to the content area, so anything drawn
        /// past the margins is cut off.
        /// </summary>
        private readonly ElledorPanelEx canvasPageColumns = new ElledorPanelEx();

        /// <summary>
        /// Holds one visual per component, and the child order is the drawing order;
        /// RenderPageContent and ChangePositionAfterMoving rebuild it in the page's component
        /// order.
        /// </summary>
        internal readonly ElledorPageContentVisual pageContent = new ElledorPageContentVisual();
		internal readonly ElledorSelectionComponentsVisual selectionComponents;
		internal readonly ElledorSelectionVisual selectionVisual = new ElledorSelectionVisual();

		/// <summary>
		/// Set by ApplyNewPageSize and read without null checks by the other methods, so
		/// ApplyNewPageSize has to run before them.
		/// </summary>
		internal ElledorPage currentPage = null;

		/// <summary>
		/// Margins converted with ConvertToHInches and rounded with RoundD; ApplyNewPageSize sets
		/// them and uses them as the content offset.
		/// </summary>
		internal double MarginLeft = 0;
		internal double MarginRight = 0;
		internal double MarginTop = 0;
		internal double MarginBottom = 0;

        /// <summary>
        /// Stays null until DrawWatermarkDemo runs, and ApplyNewPageSize recenters it only when it
        /// exists.
        /// </summary>
        private TextBlock labelDemo = null;
        #endregion

        #region Methods
        /// <summary>
        /// Converts the page size and margins into the page unit's ConvertToHInches values, then
        /// lays out every layer: the full page for the root border and watermarks, and the area
        /// inside the margins for the content border, column guides and component visuals.
        /// </summary>
        internal void ApplyNewPageSize(ElledorPage page)
		{
            // Switches back to the select tool so that no other tool stays active against a page
            // whose geometry is about to change.
            this.designerControl.CurrentTool = this.designerControl.SelectToolService;

            this.currentPage = page;

            var unit = page.Unit;
            var pageRect = page.DisplayRectangle;
            double pageWidth = unit.ConvertToHInches(pageRect.Width);
            double pageHeight = unit.ConvertToHInches(pageRect.Height);
            
            // Rounding here keeps the page and every layer derived from it on whole values, which
            // holds the borders and children aligned.
            pageWidth = ElledorRoundHelper.RoundD(pageWidth);
            pageHeight = ElledorRoundHelper.RoundD(pageHeight);

            this.Width = pageWidth;
            this.Height = pageHeight;

            this.rootBorderRectangle.Width = pageWidth;
            this.rootBorderRectangle.Height = pageHeight;

            this.canvasWatermarkBehindTruePage.Width = pageWidth;
            this.canvasWatermarkBehindTruePage.Height = pageHeight;
            this.canvasWatermarkBehindFalsePage.Width = pageWidth;
            this.canvasWatermarkBehindFalsePage.Height = pageHeight;

            // Centers the label on the page, truncated to int; for example, a page 850 wide and a
            // label 300 wide give X = 275.
            if (this.labelDemo != null)
            {
                this.labelDemo.RenderTransform = new TranslateTransform()
                {
                    X = (int)((pageWidth - this.labelDemo.ActualWidth) / 2),
                    Y = (int)((pageHeight - this.labelDemo.ActualHeight) / 2)
                };
            }

            var margins = page.Margins;
            double left = unit.ConvertToHInches(margins.Left);
            double top = unit.ConvertToHInches(margins.Top);
            double right = unit.ConvertToHInches(margins.Right);
            double bottom = unit.ConvertToHInches(margins.Bottom);

            this.MarginLeft = ElledorRoundHelper.RoundD(left);
            this.MarginTop = ElledorRoundHelper.RoundD(top);
            this.MarginRight = ElledorRoundHelper.RoundD(right);
            this.MarginBottom = ElledorRoundHelper.RoundD(bottom);

            // The content area is the page minus its margins; for example, a width of 850 with
            // left and right margins of 100 leaves 650.
            pageWidth -= this.MarginLeft;
            pageWidth -= this.MarginRight;

            pageHeight -= this.MarginTop;
            pageHeight -= this.MarginBottom;

            this.contentBorderRectangle.Width = pageWidth;
            this.contentBorderRectangle.Height = pageHeight;
            // The same transform object is reused for canvasPageColumns and pageContent below, so
            // all three content layers sit at the same (MarginLeft, MarginTop) offset.
            this.contentBorderRectangle.RenderTransform = new TranslateTransform() { X = MarginLeft, Y = MarginTop };

            this.canvasPageColumns.Width = pageWidth;
            this.canvasPageColumns.Height = pageHeight;
            this.canvasPageColumns.RenderTransform = this.contentBorderRectangle.RenderTransform;
            // Clips the column guides to the content area; DrawPageVisualEffects relies on this to
            // hide the horizontal edges of its guide rectangles.
            this.canvasPageColumns.Clip = new RectangleGeometry() { Rect = new Rect(0, 0, pageWidth, pageHeight) };

            this.pageContent.Width = pageWidth;
            this.pageContent.Height = pageHeight;
            this.pageContent.RenderTransform = this.contentBorderRectangle.RenderTransform;

            // These steps must come last, because DrawPageVisualEffects reads the canvas sizes set
            // above.
            this.UpdateOnlyPageVisual();
            this.RenderPageContent();
            this.DrawPageVisualEffects();
        }

        /// <summary>
        /// Creates a large, semi-transparent text label that ignores hit testing, building its text
        /// from characters of type names, and adds it on top of the page's children.
        /// </summary>
        private void DrawWatermarkDemo()
        {
            this.labelDemo = new TextBlock()
            {
                FontSize = 150,
                FontFamily = new FontFamily("Calibri"),
                IsHitTestVisible = false,
                Text = string.Concat(new object[] { "D", typeof(Stimulsoft.Base.IElledorEnumerator).Name[4], typeof(ElledorMargins).Name[3], typeof(ElledorPageOrientation).Name[7] }),
                Foreground = new SolidColorBrush(Windows.UI.Color.FromArgb(100, 100, 100, 100))
            };
            this.Children.Add(this.labelDemo);
            // Measured against an effectively unbounded size, so the text is not wrapped or
            // constrained.
            this.labelDemo.Measure(new Size(9999, 9999));
        }

        /// <summary>
        /// Sets the page background from the page brush; a null brush and a solid brush with alpha
        /// 0 both fall back to white, so the page never shows as transparent in the designer.
        /// </summary>
        internal void UpdateOnlyPageVisual()
        {
            var brush = this.currentPage.Brush;
            if (brush == null)
            {
                Background = Brushes.White;
                return;
            }

            var solidBrush = brush as ElledorSolidBrush;
            if (solidBrush != null && solidBrush.Color.A == 0)
            {
                Background = Brushes.White;
                return;
            }

            this.Background = brush.ToWinRTBrush();
        }

        /// <summary>
        /// Redraws the watermarks and column guides from currentPage; each container is cleared
        /// first, so repeated calls replace the old elements instead of stacking new ones.
        /// </summary>
        private void DrawPageVisualEffects()
        {
            this.canvasWatermarkBehindTruePage.Children.Clear();
            this.canvasWatermarkBehindFalsePage.Children.Clear();
            this.canvasPageColumns.Children.Clear();

            var watermark = this.currentPage.Watermark;
            double canvasWidth = this.canvasWatermarkBehindTruePage.Width;
            double canvasHeight = this.canvasWatermarkBehindTruePage.Height;

            #region Draw ImageWatermark
            if (watermark.Image != null)
            {
                var watermarkImage = new Image()
                {
                    IsHitTestVisible = false,
                    Source = watermark.Image,
                    Stretch = watermark.ImageStretch ? Stretch.Fill : Stretch.None,
                    Opacity = ElledorGlobalHelper.OpacityToRTOpacity(watermark.ImageTransparency)
                };

                #region ImageAlignment
                // Any ContentAlignment value not listed in the switch keeps the centered default.
                var imageVAlignment = VerticalAlignment.Center;
                var imageHAlignment = HorizontalAlignment.Center;
                switch (watermark.ImageAlignment)
                {
                    case System.Drawing.ContentAlignment.BottomCenter:
                        imageVAlignment = VerticalAlignment.Bottom;
                        imageHAlignment = HorizontalAlignment.Center;
                        break;

                    case System.Drawing.ContentAlignment.BottomLeft:
                        imageVAlignment = VerticalAlignment.Bottom;
                        imageHAlignment = HorizontalAlignment.Left;
                        break;

                    case System.Drawing.ContentAlignment.BottomRight:
                        imageVAlignment = VerticalAlignment.Bottom;
                        imageHAlignment = HorizontalAlignment.Right;
                        break;

                    case System.Drawing.ContentAlignment.MiddleCenter:
                        imageVAlignment = VerticalAlignment.Center;
                        imageHAlignment = HorizontalAlignment.Center;
                        break;

                    case System.Drawing.ContentAlignment.MiddleLeft:
                        imageVAlignment = VerticalAlignment.Center;
                        imageHAlignment = HorizontalAlignment.Left;
                        break;

                    case System.Drawing.ContentAlignment.MiddleRight:
                        imageVAlignment = VerticalAlignment.Center;
                        imageHAlignment = HorizontalAlignment.Right;
                        break;

                    case System.Drawing.ContentAlignment.TopCenter:
                        imageVAlignment = VerticalAlignment.Top;
                        imageHAlignment = HorizontalAlignment.Center;
                        break;

                    case System.Drawing.ContentAlignment.TopLeft:
                        imageVAlignment = VerticalAlignment.Top;
                        imageHAlignment = HorizontalAlignment.Left;
                        break;

                    case System.Drawing.ContentAlignment.TopRight:
                        imageVAlignment = VerticalAlignment.Top;
                        imageHAlignment = HorizontalAlignment.Right;
                        break;
                }

                double left = 0;
                double top = 0;

                // Positions the image by its pixel size inside the full-page canvas, and Left and
                // Top keep offset 0. For example, a canvas 850 wide and an image 250 wide give 300
                // for Center and 600 for Right; an image larger than the canvas gets a negative
                // offset.
                switch (imageHAlignment)
                {
                    case HorizontalAlignment.Center: left = (canvasWidth - watermark.Image.PixelWidth) / 2; break;
                    case HorizontalAlignment.Right: left = canvasWidth - watermark.Image.PixelWidth; break;
                }

                switch (imageVAlignment)
                {
                    case VerticalAlignment.Center: top = (canvasHeight - watermark.Image.PixelHeight) / 2; break;
                    case VerticalAlignment.Bottom: top = canvasHeight - watermark.Image.PixelHeight; break;
                }

                watermarkImage.RenderTransform = new TranslateTransform()
                {
                    X = ElledorRoundHelper.RoundD(left),
                    Y = ElledorRoundHelper.RoundD(top)
                };
                #endregion

                if (watermark.ShowImageBehind)
                    this.canvasWatermarkBehindTruePage.Children.Add(watermarkImage);
                else
                    this.canvasWatermarkBehindFalsePage.Children.Add(watermarkImage);
            }
            #endregion

            #region Draw TextWatermark
            // Text is drawn only when the watermark has non-empty text, centered on the page and
            // rotated about its own center.
            if (!string.IsNullOrEmpty(watermark.Text))
            {
                TextBlock watermarkText = new TextBlock()
                {
                    IsHitTestVisible = false,
                    Text = watermark.Text,
                    FontFamily = new FontFamily(watermark.Font.Name),
                    FontSize = ElledorRoundHelper.RoundD(watermark.Font.Size * 1.35),
                    FontWeight = watermark.Font.Bold ? Windows.UI.Text.FontWeights.Bold : Windows.UI.Text.FontWeights.Normal,
                    FontStyle = watermark.Font.Italic ? Windows.UI.Text.FontStyle.Italic : Windows.UI.Text.FontStyle.Normal,
                    Foreground = watermark.TextBrush.ToWinRTBrush()
                };

                // The text is added to a canvas before it is measured, and its ActualWidth and
                // ActualHeight then feed the rotation center and the centering offsets.
                if (watermark.ShowBehind)
                    this.canvasWatermarkBehindTruePage.Children.Add(watermarkText);
                else
                    this.canvasWatermarkBehindFalsePage.Children.Add(watermarkText);

                watermarkText.Measure(new Size(9999, 9999));

                // The angle is negated, so an Angle of 45 gives a Rotation of -45; the translation
                // centers the unrotated text on the full page.
                var transform = new CompositeTransform()
                {
                    Rotation = -watermark.Angle,
                    CenterX = watermarkText.ActualWidth / 2,
                    CenterY = watermarkText.ActualHeight / 2,
                    TranslateX = ElledorRoundHelper.RoundD((this.canvasWatermarkBehindTruePage.Width - watermarkText.ActualWidth) / 2),
                    TranslateY = ElledorRoundHelper.RoundD((this.canvasWatermarkBehindTruePage.Height - watermarkText.ActualHeight) / 2)
                };

                watermarkText.RenderTransform = transform;
            }
            #endregion

            #region Draw columns
            // With one column or fewer the guide canvas is collapsed. Otherwise each gap between
            // columns gets a dashed rectangle, in content-area coordinates.
            if (currentPage.Columns > 1)
            {
                double height = this.canvasPageColumns.Height;
                var unit = currentPage.Unit;
                double columnWidth = ElledorRoundHelper.RoundD(unit.ConvertToHInches(currentPage.GetColumnWidth()));
                double gap = ElledorRoundHelper.RoundD(unit.ConvertToHInches(currentPage.ColumnGaps));

                // Collects (start, end) x pairs. For example, 3 columns with width 200 and gap 20
                // give 200, 220, 420, 440, which draw guides 20 wide at 200 and 420. With a gap of
                // 0, only the column boundaries 200 and 400 are collected, and they pair into a
                // single rectangle spanning 200 to 400.
                double columnLeft = columnWidth;
                var coords = new List<double>();
                for (int index = 1; index < currentPage.Columns; index++)
                {
                    coords.Add(columnLeft);
                    if (gap != 0) coords.Add(columnLeft + gap);

                    columnLeft = columnLeft + columnWidth + gap;
                }

                // An odd count only happens when the gap is 0 and the pairs come up one short.
                // Adding the next boundary completes the last pair; for example, 2 columns of
                // width 200 give 200 and then 400.
                if (coords.Count % 2 != 0) coords.Add(columnLeft);

                int count = coords.Count;
                for (int index = 0; index < count; index += 2)
                {
                    columnLeft = coords[index];
                    double columnGapWidth = coords[index + 1] - columnLeft;

                    // The rectangle runs from -1 to height+1, so its top and bottom edges fall
                    // outside the clip and only the dashed vertical sides stay visible.
                    var rect = new Rectangle()
                    {
                        IsHitTestVisible = false,
                        Width = columnGapWidth,
                        Height = height + 2,
                        Stroke = Brushes.Red,
                        StrokeDashArray = new DoubleCollection() { 4, 5 },
                        RenderTransform = new TranslateTransform() { X = columnLeft, Y = -1 }
                    };

                    this.canvasPageColumns.Children.Add(rect);
                }

                this.canvasPageColumns.Visibility = Visibility.Visible;
            }
            else
            {
                this.canvasPageColumns.Visibility = Visibility.Collapsed;
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the content panel from the page's component list in the same order; any
        /// component with no designer visual is skipped.
        /// </summary>
        internal void RenderPageContent()
		{
			this.pageContent.Children.Clear();
			var components = this.currentPage.GetComponents();
			for (int i = 0; i < components.Count; i++)
			{
				var visual = ElledorDesignerVisualComponentHelper.GetDesignerVisualComponent(components[i]);
				if (visual != null)
                    this.pageContent.Children.Add(visual);
			}
		}

        /// <summary>
        /// Hit-tests the double-tap point after converting it to page coordinates with XToPage and
        /// YToPage. The out component is set in every case, and the designer is null when no
        /// component is found.
        /// </summary>
        internal ElledorComponentDesigner GetComponentDesigner(out ElledorComponent component, DoubleTappedRoutedEventArgs e)
        {
            var point = e.GetPosition(this);
            component = this.currentPage.GetComponentInControl(this.designerControl.XToPage(point.X), this.designerControl.YToPage(point.Y), true);

            return component == null ? null : (ElledorComponentDesigner)ElledorComponentDesignerHelper.GetComponentDesigner(this.designerControl, component);
        }

        /// <summary>
        /// Runs only while the left-button flag is set and clears that flag, so it acts once per
        /// press. Each selected component's visual, including the visuals of children, is removed
        /// and then re-added at the end in selection order, which draws it above the others.
        /// </summary>
        internal void BringToFrontSelectedComponent()
        {
            if (!ElledorUpdater.IsMouseLeftButtonDown) return;
            ElledorUpdater.IsMouseLeftButtonDown = false;

            var comps = this.designerControl.Report.GetCurrentPage().GetSelectedComponentsWithChilds();
            var tempList = new List<IElledorDesignerVisualComponent>();
            for (int index = 0; index < comps.Count; index++)
            {
                for (int pos = 0; pos < this.pageContent.Children.Count; pos++)
                {
                    if (((IElledorDesignerVisualComponent)this.pageContent.Children[pos]).Component == comps[index])
                    {
                        tempList.Add(this.pageContent.Children[pos] as IElledorDesignerVisualComponent);
                        this.pageContent.Children.RemoveAt(pos);
                        // Each component matches at most one visual, so the search stops at the
                        // first match, which also keeps pos valid after RemoveAt.
                        break;
                    }
                }
            }

            for (int index = 0; index < tempList.Count; index++)
            {
                this.pageContent.Children.Add((UIElement)tempList[index]);
            }
        }

        /// <summary>
        /// Refreshes every visual's position, maps each component to its visual, then re-adds the
        /// visuals in the page's component order, so the drawing order follows the model after a
        /// move. Components with no matching visual are left out.
        /// </summary>
        internal void ChangePositionAfterMoving()
        {
            var hashtable = new System.Collections.ElledorHashtable();
            for (int index = 0; index < this.pageContent.Children.Count; index++)
            {
                var visual = (IElledorDesignerVisualComponent)this.pageContent.Children[index];
                visual.UpdatePosition();
                hashtable.Add(visual.Component, visual);
            }
            this.pageContent.Children.Clear();

            var comps = this.currentPage.GetComponents();
            for (int index = 0; index < comps.Count; index++)
            {
                var visual = hashtable[comps[index]] as Panel;
                if (visual != null) this.pageContent.Children.Add(visual);
            }
        }

        /// <summary>
        /// Recomputes the client rectangle of every child that is a designer visual; other children
        /// are skipped.
        /// </summary>
        internal void UpdateClientRectangleVisualComponents()
        {
            for (int index = 0; index < this.pageContent.Children.Count; index++)
            {
                var visual = this.pageContent.Children[index] as IElledorDesignerVisualComponent;
                if (visual != null) visual.UpdateClientRectangle();
            }
        }

        /// <summary>
        /// Refreshes the position of every child that is a designer visual; other children are
        /// skipped.
        /// </summary>
        internal void UpdatePositionVisualComponents()
        {
            for (int index = 0; index < this.pageContent.Children.Count; index++)
            {
                var visual = this.pageContent.Children[index] as IElledorDesignerVisualComponent;
                if (visual != null) visual.UpdatePosition();
            }
        }

        /// <summary>
        /// Like UpdateClientRectangleVisualComponents, but only for visuals whose component is
        /// selected.
        /// </summary>
        internal void UpdateClientRectangleVisualSelectedComponents()
        {
            for (int index = 0; index < this.pageContent.Children.Count; index++)
            {
                var visual = this.pageContent.Children[index] as IElledorDesignerVisualComponent;
                if (visual != null && visual.Component.IsSelected) visual.UpdateClientRectangle();
            }
        }

        /// <summary>
        /// Updates the client rectangles of the selected components and their children, then the
        /// positions of all visuals. While the left button is down, it also moves those visuals to
        /// the end of the children, so they draw on top during the resize.
        /// </summary>
        internal void UpdateComponentForResizeDataBand()
        {
            var comps = this.designerControl.Report.GetCurrentPage().GetSelectedComponentsWithChilds();
            var tempList = new List<IElledorDesignerVisualComponent>();
            int compsCount = comps.Count;
            for (int index = 0; index < compsCount; index++)
            {
                // The count is re-read for each selected component because removals shrink the
                // list; the break right after a removal keeps the loop from going past the end.
                int pageChildrenCount = this.pageContent.Children.Count;
                for (int pos = 0; pos < pageChildrenCount; pos++)
                {
                    var visual = this.pageContent.Children[pos] as IElledorDesignerVisualComponent;
                    if (visual.Component == comps[index])
                    {
                        visual.UpdateClientRectangle();
                        tempList.Add(visual);
                        if (ElledorUpdater.IsMouseLeftButtonDown)
                            this.pageContent.Children.Remove((UIElement)visual);
                        break;
                    }
                }
            }

            int pageChildrenCount2 = this.pageContent.Children.Count;
            for (int index = 0; index < pageChildrenCount2; index++)
            {
                ((IElledorDesignerVisualComponent)this.pageContent.Children[index]).UpdatePosition();
            }

            // Without a pressed left button nothing was removed, so there is nothing to re-add.
            if (!ElledorUpdater.IsMouseLeftButtonDown) return;
            int tempListCount = tempList.Count;
            for (int index = 0; index < tempListCount; index++)
            {
                this.pageContent.Children.Add((UIElement)tempList[index]);
            }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Fires once the wheel has been idle for one interval; it stops the timer so that the
        /// panel is shown only once.
        /// </summary>
        private void TimerWheelTick(object sender, object e)
        {
            this.timerWheel.Stop();
            this.designerControl.QuickButtonsService.ShowQuickButtonsPanel();
        }

        /// <summary>
        /// Hides the quick buttons while scrolling and restarts the countdown, so a steady run of
        /// wheel events keeps them hidden.
        /// </summary>
        private void WindowWheelChanged(CoreWindow sender, PointerEventArgs args)
        {
            this.designerControl.QuickButtonsService.HideQuickButtonsPanel();
            this.timerWheel.Stop();
            this.timerWheel.Start();
        }

        /// <summary>
        /// Handles two drag formats, each carrying an int index. A toolbox index selects a drag
        /// service, which the select tool drops before the toolbox selection is cleared; a
        /// dictionary index selects an element, and business-object elements become a data band
        /// while other elements become a component. Drops in any other format are left unhandled.
        /// </summary>
        private async void ThisDrop(object sender, DragEventArgs e)
        {
            var dataPackageView = e.Data.GetView();

            if (dataPackageView.Contains("ToolboxDragComponent1"))
            {
                e.Handled = true;
                var serviceIndex = (int)await dataPackageView.GetDataAsync("ToolboxDragComponent1");
                var service = this.designerControl.ToolboxPanelService.GetDragServiceByIndex(serviceIndex);

                await this.designerControl.SelectToolService.DropComponentDromToolboxAsync(e, service);
                this.designerControl.ToolboxPanelService.Unselected();
            }
            else if (dataPackageView.Contains("DictDragElement"))
            {
                e.Handled = true;
                var elementIndex = (int)await dataPackageView.GetDataAsync("DictDragElement");
                var element = this.designerControl.DictionaryPanelService.elements[elementIndex];
                this.designerControl.SelectToolService.Activate();
                var businessObject = element as ElledorBusinessObjectElement;
                if (businessObject != null)
                {
                    await this.designerControl.SelectToolService.DragDropDataBandFromDictionaryAsync(e, businessObject);
                }
                else
                {
                    await this.designerControl.SelectToolService.DragDropComponentFromDictionaryAsync(e, element);
                }
            }
        }

        /// <summary>
        /// Marked handled so the press does not bubble up; the current tool decides what it means.
        /// </summary>
        private void ThisPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            e.Handled = true;
            this.designerControl.CurrentTool.OnPointerPressed(e);
        }

        /// <summary>
        /// Passes the release to the same current tool that received the press.
        /// </summary>
        private void ThisPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            e.Handled = true;
            this.designerControl.CurrentTool.OnPointerReleased(e);
        }

        /// <summary>
        /// Opens the component's own double-click action only when a component and its designer are
        /// found and restrictions allow changes. The undo state is saved first so that the action
        /// can be undone.
        /// </summary>
        private async void ThisDoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            ElledorComponent component;
            var designer = this.GetComponentDesigner(out component, e);
            if (component != null && designer != null && ElledorRestrictionsHelper.IsAllowChange(component))
            {
                await this.designerControl.UndoRedoSaveAsync(true);
                designer.OnDoubleClick(component);
            }
        }

        private void ThisManipulationStarting(object sender, ManipulationStartingRoutedEventArgs e)
        {
            e.Handled = true;
            this.forceManipulationsToEnd = false;
        }

        /// <summary>
        /// Marked handled without informing the tool, so inertia does not reach parents.
        /// </summary>
        private static void ThisManipulationInertiaStarting(object sender, ManipulationInertiaStartingRoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void ThisManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            e.Handled = true;
            this.designerControl.CurrentTool.ManipulationStarted(e);
        }

        private void ThisManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
        {
            e.Handled = true;
            this.designerControl.CurrentTool.ManipulationCompleted(e);
        }

        /// <summary>
        /// Once the end flag is set, each further delta completes the manipulation instead of
        /// reaching the tool; otherwise the tool receives every delta.
        /// </summary>
        private void ThisManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            if (this.forceManipulationsToEnd)
            {
                e.Complete();
                return;
            }
            e.Handled = true;
            this.designerControl.CurrentTool.ManipulationDelta(e);
        }
        #endregion
    }
}
