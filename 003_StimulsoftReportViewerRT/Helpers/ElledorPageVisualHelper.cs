/*
 * Builds the visual layers of one report page on a given canvas, adding children in drawing order
 * so that later ones sit on top. DrawPage adds a border the size of the canvas. If the page has a
 * watermark, it then adds a grid holding an optional aligned image and optional rotated text. When
 * the page is split into several segments across or down, blue dashed guide lines follow, and last
 * comes a semi-transparent DEMO caption. The border and guides use the canvas's Width and Height,
 * while the watermark grid and caption position read ActualWidth and ActualHeight, which stay zero
 * until the canvas has been laid out.
 */
#region Import

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.UI;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.Components;
using Windows.UI.Xaml;
using Windows.UI.Text;
using ContentAlignment = System.Drawing.ContentAlignment;
#endregion


namespace Stimulsoft.Report.Viewer.RT.Helpers
{
    internal static class ElledorPageVisualHelper
    {


        #region Methods
        /// <summary>
        /// Only adds children and never clears existing ones, so calling it twice on the same
        /// canvas draws every layer again.
        /// </summary>
        public static void DrawPage(Canvas canvas, ElledorPage page)
        {
            #region Background
            // Thickness comes from the page border's own size, and the box spans the whole canvas
            // so it frames the page edge.
            Border border = new Border
                                {
                                    BorderThickness = page.Border.ToBorderThickness(page.Border.Size),
                                    BorderBrush = new SolidColorBrush(page.Border.Color),
                                    Width = canvas.Width,
                                    Height = canvas.Height
                                };

            canvas.Children.Add(border);
            #endregion

            #region Watermark

            ElledorWatermark watermark = page.Watermark;
            // With no watermark the whole layer is skipped; otherwise image and text share one
            // grid sized to the canvas's actual size.
            if (watermark != null)
            {
                Grid panel = new Grid {Width = canvas.ActualWidth, Height = canvas.ActualHeight};
                if (watermark.Image != null)
                {
                    // With ImageStretch the image is stretched to fill the grid, ignoring its
                    // aspect ratio; otherwise it keeps its natural size and the alignment below
                    // decides where it sits.
                    Image picture = new Image {Stretch = watermark.ImageStretch ? Stretch.Fill : Stretch.None};
                    picture.Opacity = watermark.ImageTransparency.OpacityToRTOpacity();

                    #region ImageAlignment
                    // All nine content alignments map onto the image's vertical and horizontal
                    // alignment inside the grid, e.g. BottomLeft pins an unstretched image to the
                    // lower-left corner.
                    switch (watermark.ImageAlignment)
                    {
                        case ContentAlignment.TopRight:
                            picture.VerticalAlignment = VerticalAlignment.Top;
                            picture.HorizontalAlignment = HorizontalAlignment.Right;
                            break;

                        case ContentAlignment.TopLeft:
                            picture.VerticalAlignment = VerticalAlignment.Top;
                            picture.HorizontalAlignment = HorizontalAlignment.Left;
                            break;

                        case ContentAlignment.TopCenter:
                            picture.VerticalAlignment = VerticalAlignment.Top;
                            picture.HorizontalAlignment = HorizontalAlignment.Center;
                            break;

                        case ContentAlignment.MiddleCenter:
                            picture.VerticalAlignment = VerticalAlignment.Center;
                            picture.HorizontalAlignment = HorizontalAlignment.Center;
                            break;

                        case ContentAlignment.MiddleLeft:
                            picture.VerticalAlignment = VerticalAlignment.Center;
                            picture.HorizontalAlignment = HorizontalAlignment.Left;
                            break;

                        case ContentAlignment.MiddleRight:
                            picture.VerticalAlignment = VerticalAlignment.Center;
                            picture.HorizontalAlignment = HorizontalAlignment.Right;
                            break;

                        case ContentAlignment.BottomCenter:
                            picture.VerticalAlignment = VerticalAlignment.Bottom;
                            picture.HorizontalAlignment = HorizontalAlignment.Center;
                            break;

                        case ContentAlignment.BottomLeft:
                            picture.VerticalAlignment = VerticalAlignment.Bottom;
                            picture.HorizontalAlignment = HorizontalAlignment.Left;
                            break;

                        case ContentAlignment.BottomRight:
                            picture.VerticalAlignment = VerticalAlignment.Bottom;
                            picture.HorizontalAlignment = HorizontalAlignment.Right;
                            break;
                    }
                    #endregion

                    picture.Source = watermark.Image;
                    // A fully transparent image is left out of the grid entirely; inserting at
                    // index 0 places it beneath any child added afterwards.
                    if (picture.Opacity != 0) panel.Children.Insert(0, picture);
                }

                // Null or empty text adds no text block.
                if (!string.IsNullOrEmpty(watermark.Text))
                {
                    // The text is centered in the grid, and its font size is scaled by 1.35, so a
                    // 10-point watermark font renders at 13.5.
                    TextBlock text = new TextBlock
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        FontFamily = new FontFamily(watermark.Font.Name),
                        FontSize = watermark.Font.Size * 1.35,
                        FontWeight = watermark.Font.Bold ? FontWeights.Bold : FontWeights.Normal,
                        FontStyle = watermark.Font.Italic ? FontStyle.Italic : FontStyle.Normal,
                        Foreground = watermark.TextBrush.ToWinRTBrush(),
                        Text = watermark.Text
                    };

                    if (watermark.Angle != 0)
                    {
                        text.Measure(new Size(99999, 99999));

                        // The angle is negated, so a positive watermark angle turns the text
                        // counterclockwise on screen, pivoting about half the text block's
                        // ActualWidth and ActualHeight.
                        RotateTransform transform = new RotateTransform
                                                        {
                                                            Angle = -watermark.Angle,
                                                            CenterX = text.ActualWidth/2,
                                                            CenterY = text.ActualHeight/2
                                                        };

                        text.RenderTransform = transform;
                    }
                    // Because this is also inserted at index 0 after the image, the text ends up
                    // first in the grid and is drawn behind the image.
                    panel.Children.Insert(0, text);
                }
                // The grid goes on the canvas only if it received an image or text.
                if (panel.Children.Count > 0) canvas.Children.Add(panel);
            }

            #endregion

            #region Segment per width/height

            // Guides appear only when the page is split into more than one segment in at least one
            // direction.
            if (page.SegmentPerWidth > 1 || page.SegmentPerHeight > 1)
            {
                // A solid one-pixel blue outline around the whole canvas marks the segmented area.
                Border border1 = new Border
                                     {
                                         BorderBrush = Brushes.Blue,
                                         BorderThickness = new Thickness(1),
                                         Width = canvas.Width,
                                         Height = canvas.Height
                                     };

                canvas.Children.Add(border1);

                int index = 0;
                if (page.SegmentPerWidth > 1)
                {
                    // Draws SegmentPerWidth minus one vertical lines at equal steps; for a
                    // 600-wide canvas with 3 segments, w is 200 and lines fall at x = 200 and 400.
                    var w = canvas.Width/page.SegmentPerWidth;
                    double segStep = w;
                    while (++index < page.SegmentPerWidth)
                    {
                        // Each line gets its own dash pattern of 2 units on and 2 units off.
                        DoubleCollection strokeDashArray = new DoubleCollection {2, 2};

                        Line line = new Line
                                        {
                                            Stroke = Brushes.Blue,
                                            StrokeDashArray = strokeDashArray,
                                            Width = canvas.Width,
                                            Height = canvas.Height,
                                            X1 = segStep,
                                            X2 = segStep,
                                            Y1 = 0,
                                            Y2 = canvas.Height,
                                        };

                        segStep += w;
                        canvas.Children.Add(line);
                    }
                }
                if (page.SegmentPerHeight > 1)
                {
                    // The counter is shared with the vertical pass, so it must be reset here or no
                    // horizontal lines would be drawn.
                    index = 0;
                    // Same stepping as the vertical lines; a 900-high canvas with 3 segments gets
                    // lines at y = 300 and 600.
                    var h = canvas.Height/page.SegmentPerHeight;
                    double segStep = h;
                    while (++index < page.SegmentPerHeight)
                    {
                        DoubleCollection strokeDashArray = new DoubleCollection {2, 2};

                        Line line = new Line
                                        {
                                            Stroke = Brushes.Blue,
                                            StrokeDashArray = strokeDashArray,
                                            Width = canvas.Width,
                                            Height = canvas.Height,
                                            X1 = 0,
                                            Y1 = segStep,
                                            X2 = canvas.Width,
                                            Y2 = segStep
                                        };

                        segStep += h;
                        canvas.Children.Add(line);
                    }
                }
            }

            #endregion

            #region DEMO
            
            bool IsWinRT8 = false;
            if (ElledorConfig.IsWinRT10.HasValue) IsWinRT8 = ElledorConfig.IsWinRT10.GetValueOrDefault();
            IsWinRT8 = true;

            if (IsWinRT8)
            {
                TextBlock block = new TextBlock
                {
                    FontFamily = new FontFamily("Segoe UI Symbol"),
                    Width = 565,
                    Height = 220,
                    Text = @"DEMO",
                    FontSize = 200,
                    Foreground = new SolidColorBrush(Color.FromArgb(100, 100, 100, 100))
                };

                // The caption box is fixed at 565 by 220, so subtracting it from the canvas size
                // and halving centers it; on an 800 by 1000 canvas it lands at left 117.5, top
                // 390.
                Canvas.SetLeft(block, (canvas.ActualWidth - 565) / 2);
                Canvas.SetTop(block, (canvas.ActualHeight - 220) / 2);
                canvas.Children.Add(block);
            }
            #endregion
        }
        #endregion
    }
}
