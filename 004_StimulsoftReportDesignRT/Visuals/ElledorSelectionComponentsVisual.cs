/*
 * Draws the selection frame and handles around the components selected on the designer's current
 * page. The constructor calls Init, which builds every handle once: four triangular corner
 * handles, four small red corner markers, and three band resize grips. All of them are added as
 * children of this visual. Update and SimpleUpdate then move and size the frame to the selection
 * and decide which of these elements are visible. The visibility choices depend on the number of
 * selected components, whether a band is selected, its kind, and its Locked flag. The lock state
 * is cached in isLocked, so SetLocked only swaps handle sets when that state actually changes.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Popups;
using Windows.UI.Input;
using Windows.UI;
using Windows.Foundation;
using Windows.Devices.Input;
using Windows.UI.Core;
using Windows.Storage;
using Windows.System;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Visuals
{
    /// <summary>
    /// Frame, translation and inner rectangle come from the ElledorSelectionVisual base
    /// (rootRectangle, tt, rectInternalRectangle, Show, Hide). This class adds the handles on top
    /// of them.
    /// </summary>
    internal sealed class ElledorSelectionComponentsVisual : ElledorSelectionVisual
    {
        /// <summary>
        /// Gets an instance of the designer control.
        /// </summary>
        public readonly ElledorDesignerControl DesignerControl;

        /// <summary>
        /// Triangular handles placed outside the four corners. They are shown only while SetLocked
        /// holds false.
        /// </summary>
        private Border borderMove;
        private Border borderRightTop;
        private Border borderRightBottom;
        private Border borderLeftBottom;

        /// <summary>
        /// Small red corner markers, shown instead of the triangular handles when SetLocked holds
        /// true or null.
        /// </summary>
        private Rectangle borderFixedleftTop;
        private Rectangle borderFixedrightTop;
        private Rectangle borderFixedleftBottom;
        private Rectangle borderFixedrightBottom;

        /// <summary>
        /// Band resize grips. SetSelectedBand shows at most one of them, and only when a single
        /// band is selected.
        /// </summary>
        private Grid gridBandResizeBottom;
        private Grid gridBandResizeTop;
        private Grid gridBandResizeRight;

        /// <summary>
        /// Last value passed to SetLocked. It starts as null, so a first call of SetLocked(null)
        /// returns without changing any visibility.
        /// </summary>
        private bool? isLocked;

        /// <summary>
        /// Full refresh after a selection change or during a move. With nothing selected the frame
        /// is hidden. Otherwise it is positioned, the handle set is chosen, and the frame is shown.
        /// </summary>
        public void Update()
        {
            if (DesignerControl.SelectedComponentsOnPage.Count == 0)
            {
                Hide();
                return;
            }

            // Resets to the interactive handles first. The band and default paths below may then
            // switch to the fixed markers for locked or band selections.
            SetLocked(false);

            var selectedComponents = DesignerControl.SelectedComponentsOnPage;
            // While components are being moved, the size is set before the handles. The blue
            // multi-selection outline is also not applied during a move.
            if (!DesignerControl.Report.Info.IsComponentsMoving)
            {
                #region Set selected size
                // Several components selected: a solid blue outline marks the group.
                // SetSelectedDefault then only collapses the band grips, because its count is not
                // 1.
                if (selectedComponents.Count > 1)
                {
                    rootRectangle.Stroke = new SolidColorBrush(Color.FromArgb(255, 43, 87, 154));
                    SetSelectedDefault(selectedComponents);
                }
                else
                {
                    // Here the count is exactly 1, so the loop only tests whether that single
                    // component is a band.
                    bool isBand = false; 
                    foreach (ElledorComponent component in selectedComponents)
                    {
                        if (!(component is ElledorBand)) continue;

                        isBand = true;
                        break;
                    }

                    rootRectangle.Stroke = null;

                    // The second argument is always true on this branch, so a selected band gets
                    // its resize grip.
                    if (isBand)
                        SetSelectedBand(selectedComponents[0] as ElledorBand, selectedComponents.Count == 1);
                    else
                        SetSelectedDefault(selectedComponents);
                }

                SetSelectedSize();
                #endregion
            }
            else
            {
                SetSelectedSize();
                rootRectangle.Stroke = null;
                // Only the first selected component decides between band and default handles while
                // moving, even when several are selected.
                var band = selectedComponents[0] as ElledorBand;
                if (band != null) SetSelectedBand(band, selectedComponents.Count == 1);
                else SetSelectedDefault(selectedComponents);
            }

            Show();
        }

        /// <summary>
        /// Switches between the two handle sets. False shows the four triangular handles and hides
        /// the red markers. True and null both take the else branch and show the markers instead.
        /// The cache check makes repeated calls with the same value cheap.
        /// </summary>
        private void SetLocked(bool? locked)
        {
            if (isLocked == locked) return;

            isLocked = locked;

            #region Set visible
            if (locked == false)
            {
                borderFixedleftTop.Visibility = Visibility.Collapsed;
                borderFixedrightTop.Visibility = Visibility.Collapsed;
                borderFixedleftBottom.Visibility = Visibility.Collapsed;
                borderFixedrightBottom.Visibility = Visibility.Collapsed;

                borderMove.Visibility = Visibility.Visible;
                borderRightTop.Visibility = Visibility.Visible;
                borderRightBottom.Visibility = Visibility.Visible;
                borderLeftBottom.Visibility = Visibility.Visible;
            }
            else
            {
                borderFixedleftTop.Visibility = Visibility.Visible;
                borderFixedrightTop.Visibility = Visibility.Visible;
                borderFixedleftBottom.Visibility = Visibility.Visible;
                borderFixedrightBottom.Visibility = Visibility.Visible;

                borderMove.Visibility = Visibility.Collapsed;
                borderRightTop.Visibility = Visibility.Collapsed;
                borderRightBottom.Visibility = Visibility.Collapsed;
                borderLeftBottom.Visibility = Visibility.Collapsed;
            }
            #endregion
        }

        /// <summary>
        /// Lighter refresh that repositions the frame from the selected rectangle. It does not
        /// reset the lock state, and it does not touch the handles unless the selected object is a
        /// band. It does nothing when no page view exists or when the page itself is selected.
        /// </summary>
        internal void SimpleUpdate()
        {
            if ((DesignerControl.CurrentPageViewControl == null) || (DesignerControl.SelectedObject is ElledorPage)) return;

            var rect = ElledorTableHelper.GetSelectedRectangle(DesignerControl, true);

            // Same positioning as SetSelectedSize. The rectangle is passed through
            // GetPaintRectangle, then shifted by the page visual's left and top margins, because
            // this overlay's origin includes those margins.
            rect = ElledorRoundHelper.GetPaintRectangle(rect, false);

            rect.X = rect.X + DesignerControl.CurrentPageViewControl.PageVisual.MarginLeft;
            rect.Y = rect.Y + DesignerControl.CurrentPageViewControl.PageVisual.MarginTop;

            rootRectangle.Stroke = null;

            // Position is applied through the translate transform tt rather than through margins.
            // The size goes to this element's Width and Height.
            tt.X = rect.X;
            tt.Y = rect.Y;
            Width = rect.Width;
            Height = rect.Height;

            var band = DesignerControl.SelectedObject as ElledorBand;
            if (band != null) SetSelectedBand(band, DesignerControl.SelectedComponentsOnPage.Count == 1);

            Show();
        }

        /// <summary>
        /// Sets frame position and size. For example, a selected rectangle at (10, 20) sized 50x30,
        /// with page margins 30 and 40, gives tt = (40, 60), Width 50 and Height 30 (assuming
        /// GetPaintRectangle returns it unchanged). Unlike SimpleUpdate, it does not check
        /// CurrentPageViewControl for null.
        /// </summary>
        private void SetSelectedSize()
        {
            var rect = ElledorTableHelper.GetSelectedRectangle(DesignerControl, true);
            rect = ElledorRoundHelper.GetPaintRectangle(rect, false);
            rect.X = rect.X + DesignerControl.CurrentPageViewControl.PageVisual.MarginLeft;
            rect.Y = rect.Y + DesignerControl.CurrentPageViewControl.PageVisual.MarginTop;

            tt.X = rect.X;
            tt.Y = rect.Y;
            Width = rect.Width;
            Height = rect.Height;
        }

        /// <summary>
        /// Configures handles for a band. isBandResize is true when the band is the only selected
        /// component.
        /// </summary>
        private void SetSelectedBand(ElledorBand band, bool isBandResize)
        {
            // All grips are collapsed first, so at most one is visible when the method returns.
            gridBandResizeBottom.Visibility = Visibility.Collapsed;
            gridBandResizeTop.Visibility = Visibility.Collapsed;
            gridBandResizeRight.Visibility = Visibility.Collapsed;

            // Both outcomes select the fixed-marker set: an unlocked band passes true and a locked
            // band passes null. The different values only affect the isLocked cache.
            SetLocked(!band.Locked ? true : (bool?) null);

            #region Set visibiity to band resize grid

            if (!isBandResize)
                return;

            // For a single band, the top-left red marker gives way to the move handle, while the
            // other three corners keep their red markers.
            borderFixedleftTop.Visibility = Visibility.Collapsed;
            borderMove.Visibility = Visibility.Visible;

            // A page footer band grows upward, so it gets the top grip. A cross band gets the
            // right grip, and every other band gets the bottom grip.
            if (band.ComponentId == ElledorComponentId.ElledorPageFooterBand)
                gridBandResizeTop.Visibility = Visibility.Visible;
            else if (band.IsCross)
                gridBandResizeRight.Visibility = Visibility.Visible;
            else
                gridBandResizeBottom.Visibility = Visibility.Visible;


            #endregion
        }

        /// <summary>
        /// Configures handles for non-band selections. The grips are always collapsed, and with
        /// anything other than exactly one component the method returns, leaving the lock state set
        /// by the caller.
        /// </summary>
        public void SetSelectedDefault(ElledorComponentsCollection comps)
        {
            #region Disable visiblity for band resize grid

            gridBandResizeBottom.Visibility = Visibility.Collapsed;
            gridBandResizeTop.Visibility = Visibility.Collapsed;
            gridBandResizeRight.Visibility = Visibility.Collapsed;

            if (comps.Count != 1) return;

            var component = comps[0];
            // Locked is passed as a plain bool here, so a single component always resolves to
            // either the triangular handles or the fixed markers.
            SetLocked(component.Locked);
            // Vertical and horizontal line primitives and cross fields keep only the move and
            // bottom-right handles. For them the top-right and bottom-left handles are collapsed.
            var value = (component is ElledorVerticalLinePrimitive || component is ElledorHorizontalLinePrimitive || component is Stimulsoft.Report.CrossTab.ElledorCrossField)
                ? Visibility.Collapsed 
                : Visibility.Visible;

            borderLeftBottom.Visibility = value;
            borderRightTop.Visibility = value;

            #endregion
        }

        /// <summary>
        /// Builds all handle elements once. It must run before Update, SimpleUpdate or SetLocked,
        /// because those dereference the fields it assigns.
        /// </summary>
        private void Init()
        {
            FontFamily fontFamily = new FontFamily("Segoe UI Symbol");

            // Translucent black (alpha 160) shared by the triangular handles and the grip
            // triangles.
            var solidBrush = new SolidColorBrush(Color.FromArgb(160, 0, 0, 0));

            #region MOVE TRIANGLE
            // Each 30x30 handle uses a margin of -31 on its two outer sides, so it sits fully
            // outside the frame with a 1-pixel gap. The glyph text is offset to fit inside the
            // border.
            borderMove = new Border
            {
                Height = 30,
                Width = 30,
                Background = solidBrush,
                Margin = new Thickness(-31, -31, 0, 0),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Left,
                Child = new TextBlock
                {
                    Text = "\uE24D",
                    FontFamily = fontFamily,
                    FontSize = 40,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(-5, -17, 0, 0)
                }
            };
            #endregion

            #region TOP-RIGHT TRIANGLE
            // The same glyph as the two bottom handles, turned -90 degrees. The translation moves
            // it back into the 30x30 border after the rotation.
            borderRightTop = new Border
            {
                Height = 30,
                Width = 30,
                Background = solidBrush,
                Margin = new Thickness(0, -31, -31, 0),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Right,
                Child = new TextBlock
                {
                    Text = "\uE253",
                    FontFamily = fontFamily,
                    FontSize = 40,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(-5, -19, 0, 0),
                    RenderTransform = new CompositeTransform
                    {
                        Rotation = -90,
                        TranslateX = -16,
                        TranslateY = 54
                    },
                }
            };
            #endregion

            #region BOTTOM-RIGHT TRIANGLE
            borderRightBottom = new Border
            {
                Height = 30,
                Width = 30,
                Background = solidBrush,
                Margin = new Thickness(0, 0, -31, -31),
                VerticalAlignment = VerticalAlignment.Bottom,
                HorizontalAlignment = HorizontalAlignment.Right,
                Child = new TextBlock
                {
                    Text = "\uE253",
                    FontFamily = fontFamily,
                    FontSize = 40,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(-5, -21, 0, 0),
                }
            };
            #endregion

            #region BOTTOM-LEFT TRIANGLE
            // Rotated +90 degrees, with the translation compensating for the rotation about the
            // glyph's origin.
            borderLeftBottom = new Border
            {
                Height = 30,
                Width = 30,
                Background = solidBrush,
                Margin = new Thickness(-31, 0, 0, -31),
                VerticalAlignment = VerticalAlignment.Bottom,
                HorizontalAlignment = HorizontalAlignment.Left,
                Child =new TextBlock
                {
                    Text = "\uE253",
                    FontFamily = fontFamily,
                    FontSize = 40,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(-5, -19, 0, 0),
                    RenderTransform = new CompositeTransform
                    {
                        Rotation = 90,
                        TranslateX = 56,
                        TranslateY = 14,
                    }
                }
            };
            #endregion

            var outLineBrush = new SolidColorBrush(Color.FromArgb(255, 186, 54, 54));

            #region Left-Top
            // Each 6x6 marker has a margin of -5 on its outer sides, so 1 pixel overlaps the frame
            // corner and the rest lies outside.
            borderFixedleftTop = new Rectangle
            {
                Width = 6,
                Height = 6,
                Fill = Brushes.Red,
                Stroke = outLineBrush,
                Margin = new Thickness(-5, -5, 0, 0),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Left,
                Visibility = Visibility.Collapsed
            };
            #endregion

            #region Right-Top
            borderFixedrightTop = new Rectangle
            {
                Width = 6,
                Height = 6,
                Fill = Brushes.Red,
                Stroke = outLineBrush,
                Margin = new Thickness(0, -5, -5, 0),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Right,
                Visibility = Visibility.Collapsed
            };
            #endregion

            #region Left-Bottom
            borderFixedleftBottom = new Rectangle
            {
                Height = 6,
                Width = 6,
                Fill = Brushes.Red,
                Stroke = outLineBrush,
                Margin = new Thickness(-5, 0, 0, -5),
                VerticalAlignment = VerticalAlignment.Bottom,
                HorizontalAlignment = HorizontalAlignment.Left,
                Visibility = Visibility.Collapsed
            };
            #endregion

            #region Right-Bottom
            borderFixedrightBottom = new Rectangle
            {
                Width = 6,
                Height = 6,
                Fill = Brushes.Red,
                Stroke = outLineBrush,
                Margin = new Thickness(0, 0, -5, -5),
                VerticalAlignment = VerticalAlignment.Bottom,
                HorizontalAlignment = HorizontalAlignment.Right,
                Visibility = Visibility.Collapsed
            };
            #endregion

            #region RESIZE BANDS

            #region Bottom
            // A 32x25 grip with a margin of -25 at the bottom, so it hangs just below the frame,
            // centred horizontally.
            gridBandResizeBottom = new Grid
            {
                Width = 32,
                Height = 25,
                VerticalAlignment = VerticalAlignment.Bottom,
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, 0, 0, -25),
                Visibility = Visibility.Collapsed
            };

            // No StartPoint is set, so the figure starts at (0,0). With lines to (16,25) and
            // (32,0) and IsClosed, it forms a downward-pointing triangle.
            var figure = new PathFigure {IsClosed = true};
            figure.Segments.AddLineSegment(16, 25);
            figure.Segments.AddLineSegment(32, 0);

            var figure2 = new PathGeometry();
            figure2.Figures.Add(figure);


            var path = new Path {Data = figure2, Fill = solidBrush, Stretch = Stretch.None, Width = 34, Height = 25 };

            var text = new TextBlock
            {
                FontFamily = fontFamily,
                FontSize = 18,
                Text = "⬍",
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, -3, 0, 0)
            };

            gridBandResizeBottom.Children.Add(path);
            gridBandResizeBottom.Children.Add(text);
            #endregion

            #region Top
            gridBandResizeTop = new Grid
            {
                Width = 32,
                Height = 25,
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, -25, 0, 0),
                Visibility = Visibility.Collapsed
            };

            // Starts at (0,25) and runs through (15,0) to (32,25), forming an upward triangle for
            // the grip above the frame.
            var figure1 = new PathFigure {IsClosed = true, StartPoint = new Point(0, 25)};
            figure1.Segments.AddLineSegment(15, 0);
            figure1.Segments.AddLineSegment(32, 25);

            var figure21 = new PathGeometry();
            figure21.Figures.Add(figure1);


            var path1 = new Path {Data = figure21, Fill = solidBrush, Stretch = Stretch.None, Width = 34, Height = 25};

            var text1 = new TextBlock
            {
                FontFamily = fontFamily,
                FontSize = 18,
                Text = "⬍",
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(-2, 2, 0, 0)
            };

            gridBandResizeTop.Children.Add(path1);
            gridBandResizeTop.Children.Add(text1);


            #endregion

            #region Right
            gridBandResizeRight = new Grid
            {
                Width = 25,
                Height = 32,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, -25, 0),
                Visibility = Visibility.Collapsed
            };

            // Runs (0,0) to (25,16) to (0,32), forming a triangle that points right, for the grip
            // beside a cross band.
            var figure11 = new PathFigure {IsClosed = true};
            figure11.Segments.AddLineSegment(25, 16);
            figure11.Segments.AddLineSegment(0, 32);

            var figure211 = new PathGeometry();
            figure211.Figures.Add(figure11);


            var path11 = new Path { Data = figure211, Fill = solidBrush, Stretch = Stretch.None, Width = 25, Height = 32 };

            var text11 = new TextBlock
            {
                FontFamily = fontFamily,
                FontSize = 18,
                Text = "⬌",
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(1, -2, 0, 0)
            };

            gridBandResizeRight.Children.Add(path11);
            gridBandResizeRight.Children.Add(text11);
            #endregion

            #endregion

            // The base inner rectangle is not used by this visual.
            rectInternalRectangle.Visibility = Visibility.Collapsed;

            // Children added later draw on top. The grips therefore render above the red markers,
            // and the markers above the triangular handles.
            Children.Add(borderMove);
            Children.Add(borderRightTop);
            Children.Add(borderRightBottom);
            Children.Add(borderLeftBottom);

            Children.Add(borderFixedleftTop);
            Children.Add(borderFixedrightTop);
            Children.Add(borderFixedleftBottom);
            Children.Add(borderFixedrightBottom);
            Children.Add(gridBandResizeBottom);
            Children.Add(gridBandResizeTop);
            Children.Add(gridBandResizeRight);
        }

        /// <summary>
        /// Stores the designer control that supplies the selection, report state and page view for
        /// every update, then builds the handles.
        /// </summary>
        public ElledorSelectionComponentsVisual(ElledorDesignerControl designerControl)
            : base()
        {
            this.DesignerControl = designerControl;
            Init();
        }
    }
}
