/*
 * Renders a vertical line primitive on the report designer surface as a canvas of XAML shapes. The
 * constructor stores the component and calls UpdateContent, which reads the component's paint
 * rectangle and moves the canvas there through one shared TranslateTransform. It then draws the
 * body, either as a dashed Line or as a Border strip, and adds the start and end caps through
 * SetStartCap and SetEndCap. The caps use an x offset worked out while the body is drawn.
 * UpdatePosition and UpdateClientRectangle later refresh only the translation, or the translation
 * and the canvas size, without rebuilding any children.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.RT;
using Windows.UI.Xaml.Shapes;
using Point = Windows.Foundation.Point;
using Rect = Windows.Foundation.Rect;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    /// <summary>
    /// Children are placed in local coordinates with y growing downward: the body runs from y 0 at
    /// the top to the paint rectangle's height at the bottom, and caps can reach into negative y or
    /// past that height.
    /// </summary>
    internal sealed class ElledorVerticalLinePrimitiveVisual : Canvas, IElledorDesignerVisualComponent
    {
        #region IElledorDesignerVisualComponent

        /// <summary>
        /// Returns the component passed to the constructor; the visual never replaces it.
        /// </summary>
        public ElledorComponent Component => comp;

        #endregion

        /// <summary>
        /// Adds the top cap, centred horizontally on offsetX and anchored at y 0. The locals height
        /// and width hold half the cap's size, so height*2 is the full cap height. size is the line
        /// thickness: it pushes pointed tips above the line end and is the stroke thickness of
        /// outlined polygon caps. A style not handled by the switch adds nothing.
        /// </summary>
        private void SetStartCap(ElledorVerticalLinePrimitive primitive, double offsetX)
        {
            var cap = primitive.StartCap;
            var height = cap.Height/2;
            var width = cap.Width/2;
            var size = primitive.Size;

            // One brush per call, used as the fill or the stroke of whichever shape is built.
            Brush brush = new SolidColorBrush(cap.Color);

            #region Draw cap

            switch (cap.Style)
            {
                // Triangle pointing up, with its tip at (offsetX, -size) and its base at y equal
                // to the full cap height. With a 10x10 cap, size 1 and offsetX 0, the points are
                // (0,-1), (-5,10) and (5,10).
                case ElledorCapStyle.Arrow:
                    var xShape1 = new Polygon();

                    var xPoints1 = new PointCollection();
                    xPoints1.Add(new Point(offsetX, -size));
                    xPoints1.Add(new Point(-width + offsetX, height*2));
                    xPoints1.Add(new Point(width + offsetX, height*2));

                    xShape1.Points = xPoints1;
                    // Filled caps get no stroke; outlined ones use the line thickness, so a thick
                    // line gives a heavy outline.
                    if (cap.Fill)
                    {
                        xShape1.Fill = brush;
                    }
                    else
                    {
                        xShape1.Stroke = brush;
                        xShape1.StrokeThickness = size;
                    }
                    Children.Add(xShape1);
                    break;

                // Open chevron of two strokes meeting at (offsetX, 0); it is always outline only,
                // with no Fill check and the shape's default stroke thickness.
                case ElledorCapStyle.Open:
                    var xShape2 = new Path();

                    var xFigure2 = new PathFigure { StartPoint = new Point(width + offsetX, height * 2) };
                    xFigure2.Segments.AddLineSegment(offsetX, 0);
                    xFigure2.Segments.AddLineSegment(-width + offsetX, height*2);

                    var geometry2 = new PathGeometry();
                    geometry2.Figures.Add(xFigure2);
                    xShape2.Data = geometry2;
                    xShape2.Stroke = brush;
                    Children.Add(xShape2);
                    break;

                // Stealth arrow: like Arrow, but with a notch on the axis. With cap height 10, the
                // base corners sit at y 10 and the notch at 5*4/3, about 6.67.
                case ElledorCapStyle.Stealth:
                    var startPoint3 = new Point(offsetX, -size);
                    var xShape3 = new Path();
                    var xFigure3 = new PathFigure();

                    // The first segment runs to the tip and the last one returns to it, so the
                    // outline closes without setting IsClosed.
                    xFigure3.Segments.AddLineSegment(startPoint3);
                    xFigure3.Segments.AddLineSegment(width + offsetX, height*2);
                    xFigure3.Segments.AddLineSegment(offsetX, height*4/3);
                    xFigure3.Segments.AddLineSegment(-width + offsetX, height*2);
                    xFigure3.Segments.AddLineSegment(startPoint3);

                    var geometry3 = new PathGeometry();
                    geometry3.Figures.Add(xFigure3);
                    xShape3.Data = geometry3;

                    if (cap.Fill)
                    {
                        xShape3.Fill = brush;
                    }
                    else
                    {
                        // Begins the figure at the tip, so the first segment has zero length and
                        // the stroked outline starts and ends at the same point.
                        xFigure3.StartPoint = startPoint3;
                        xShape3.Stroke = brush;
                        xShape3.StrokeThickness = size;
                    }
                    Children.Add(xShape3);
                    break;

                // Diamond centred on (offsetX, 0), spanning -height to height vertically, so half
                // of it lies above the line's top end. A 10x10 cap gives the corners (0,-5),
                // (5,0), (0,5) and (-5,0).
                case ElledorCapStyle.Diamond:
                    var startPoint4 = new Point(offsetX, -height);
                    var xShape4 = new Path();
                    var xFigure4 = new PathFigure();

                    xFigure4.Segments.AddLineSegment(startPoint4);
                    xFigure4.Segments.AddLineSegment(width + offsetX, 0);
                    xFigure4.Segments.AddLineSegment(offsetX, height);
                    xFigure4.Segments.AddLineSegment(-width + offsetX, 0);
                    xFigure4.Segments.AddLineSegment(startPoint4);

                    var geometry4 = new PathGeometry();
                    geometry4.Figures.Add(xFigure4);
                    xShape4.Data = geometry4;

                    if (cap.Fill)
                    {
                        xShape4.Fill = brush;
                    }
                    else
                    {
                        xFigure4.StartPoint = startPoint4;
                        xShape4.Stroke = brush;
                        xShape4.StrokeThickness = size;
                    }
                    Children.Add(xShape4);
                    break;

                // Full-size cap box, centred on (offsetX, 0) by moving Canvas.Left and Canvas.Top
                // back by half the width and half the height.
                case ElledorCapStyle.Square:
                    var square = new Rectangle
                    {
                        Width = width*2,
                        Height = height*2,
                    };
                    square.SetValue(LeftProperty, -width + offsetX);
                    square.SetValue(TopProperty, -height);
                    if (cap.Fill)
                    {
                        square.Fill = brush;
                    }
                    else
                    {
                        square.Stroke = brush;
                        // The outline here is a fixed 1 unit, not the line size used for the
                        // polygon caps.
                        square.StrokeThickness = 1;
                    }
                    Children.Add(square);
                    break;

                // Ellipse in the same centred box as the Square case.
                case ElledorCapStyle.Oval:
                    var circle = new Ellipse
                    {
                        VerticalAlignment = VerticalAlignment.Top,
                        Width = width*2,
                        Height = height*2
                    };
                    circle.SetValue(LeftProperty, -width + offsetX);
                    circle.SetValue(TopProperty, -height);
                    if (cap.Fill)
                    {
                        circle.Fill = brush;
                    }
                    else
                    {
                        circle.Stroke = brush;
                        circle.StrokeThickness = 1;
                    }
                    Children.Add(circle);
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Mirror of SetStartCap for the bottom end: each y coordinate is measured from
        /// clRect.Height instead of 0, and pointed shapes face downward. The caller passes the same
        /// paint rectangle that sized the body, so the cap meets the line's end.
        /// </summary>
        private void SetEndCap(ElledorVerticalLinePrimitive primitive, RectangleD clRect, double offsetX)
        {
            var cap = primitive.EndCap;

            var height = cap.Height/2;
            var width = cap.Width/2;
            var clHeight = clRect.Height;
            var size = primitive.Size;

            Brush brush = new SolidColorBrush(cap.Color);

            #region Draw cap

            switch (cap.Style)
            {
                // Downward triangle with its tip at clHeight + size and its base at clHeight minus
                // the full cap height. With clHeight 100, a 10x10 cap and size 1, the points are
                // (0,101), (-5,90) and (5,90).
                case ElledorCapStyle.Arrow:
                    var xShape1 = new Polygon();

                    var xPoints1 = new PointCollection();
                    xPoints1.Add(new Point(offsetX, clHeight + size));
                    xPoints1.Add(new Point(-width + offsetX, clHeight - height*2));
                    xPoints1.Add(new Point(width + offsetX, clHeight - height*2));

                    xShape1.Points = xPoints1;
                    if (cap.Fill)
                    {
                        xShape1.Fill = brush;
                    }
                    else
                    {
                        xShape1.Stroke = brush;
                        xShape1.StrokeThickness = size;
                    }
                    Children.Add(xShape1);
                    break;

                // Chevron meeting at (offsetX, clHeight); outline only.
                case ElledorCapStyle.Open:
                    var xShape2 = new Path();

                    var xFigure2 = new PathFigure { StartPoint = new Point(width + offsetX, clHeight - height*2) };
                    xFigure2.Segments.AddLineSegment(offsetX, clHeight);
                    xFigure2.Segments.AddLineSegment(-width + offsetX, clHeight - height*2);

                    var geometry2 = new PathGeometry();
                    geometry2.Figures.Add(xFigure2);
                    xShape2.Data = geometry2;
                    xShape2.Stroke = brush;
                    Children.Add(xShape2);
                    break;

                // The notch sits at clHeight - height*4/3, for example 100 - 6.67 = 93.33 with cap
                // height 10.
                case ElledorCapStyle.Stealth:
                    var startPoint3 = new Point(offsetX, clHeight + size);
                    var xShape3 = new Path();
                    var xFigure3 = new PathFigure();

                    xFigure3.Segments.AddLineSegment(startPoint3);
                    xFigure3.Segments.AddLineSegment(width + offsetX, clHeight - height*2);
                    xFigure3.Segments.AddLineSegment(offsetX, clHeight - height*4/3);
                    xFigure3.Segments.AddLineSegment(-width + offsetX, clHeight - height*2);
                    xFigure3.Segments.AddLineSegment(startPoint3);

                    var geometry3 = new PathGeometry();
                    geometry3.Figures.Add(xFigure3);
                    xShape3.Data = geometry3;
                    if (cap.Fill)
                    {
                        xShape3.Fill = brush;
                    }
                    else
                    {
                        xFigure3.StartPoint = startPoint3;
                        xShape3.Stroke = brush;
                        xShape3.StrokeThickness = size;
                    }
                    Children.Add(xShape3);
                    break;

                // Diamond centred on the bottom end, starting from its lowest corner at clHeight +
                // height.
                case ElledorCapStyle.Diamond:
                    var startPoint4 = new Point(offsetX, clHeight + height);
                    var xShape4 = new Path();
                    var xFigure4 = new PathFigure();

                    xFigure4.Segments.AddLineSegment(startPoint4);
                    xFigure4.Segments.AddLineSegment(width + offsetX, clHeight);
                    xFigure4.Segments.AddLineSegment(offsetX, clHeight - height);
                    xFigure4.Segments.AddLineSegment(-width + offsetX, clHeight);
                    xFigure4.Segments.AddLineSegment(startPoint4);

                    var geometry4 = new PathGeometry();
                    geometry4.Figures.Add(xFigure4);
                    xShape4.Data = geometry4;
                    if (cap.Fill)
                    {
                        xShape4.Fill = brush;
                    }
                    else
                    {
                        xFigure4.StartPoint = startPoint4;
                        xShape4.Stroke = brush;
                        xShape4.StrokeThickness = size;
                    }
                    Children.Add(xShape4);
                    break;

                // Top is clHeight minus half the cap height, which centres the square on the
                // bottom end.
                case ElledorCapStyle.Square:
                    var square = new Rectangle();
                    square.SetValue(LeftProperty, -width + offsetX);
                    square.SetValue(TopProperty, clHeight - height);
                    square.Width = width*2;
                    square.Height = height*2;
                    if (cap.Fill)
                    {
                        square.Fill = brush;
                    }
                    else
                    {
                        square.Stroke = brush;
                        square.StrokeThickness = 1;
                    }
                    Children.Add(square);
                    break;

                case ElledorCapStyle.Oval:
                    var circle = new Ellipse();
                    circle.SetValue(LeftProperty, -width + offsetX);
                    circle.SetValue(TopProperty, clHeight - height);
                    circle.VerticalAlignment = VerticalAlignment.Top;
                    circle.Width = width*2;
                    circle.Height = height*2;
                    if (cap.Fill)
                    {
                        circle.Fill = brush;
                    }
                    else
                    {
                        circle.Stroke = brush;
                        circle.StrokeThickness = 1;
                    }
                    Children.Add(circle);
                    break;
            }
            #endregion
        }

        #region IElledorVisual

        /// <summary>
        /// Shared translation that places the canvas at the paint rectangle's origin. Every update
        /// writes into this one instance, and the constructor assigns it as RenderTransform, so
        /// changes show without replacing the transform.
        /// </summary>
        private readonly TranslateTransform tt = new TranslateTransform();
        public void UpdateHighlightState()
        {
        }

        /// <summary>
        /// Moves the canvas to the current paint rectangle without resizing or redrawing. The body
        /// and end cap keep the height they were drawn with.
        /// </summary>
        public void UpdatePosition()
        {
            var primitive = (ElledorVerticalLinePrimitive)comp;
            var clRect = ElledorRoundHelper.GetPaintRectangle(primitive, false);

            tt.X = clRect.X;
            tt.Y = clRect.Y;
        }

        /// <summary>
        /// Moves and resizes the canvas to the paint rectangle; existing children keep the geometry
        /// they were built with.
        /// </summary>
        public void UpdateClientRectangle()
        {
            var primitive = (ElledorVerticalLinePrimitive)comp;
            var clRect = ElledorRoundHelper.GetPaintRectangle(primitive, false);

            tt.X = clRect.X;
            tt.Y = clRect.Y;

            Height = clRect.Height;
            Width = clRect.Width;
        }

        /// <summary>
        /// Rebuilds the drawing. Pass clear true when calling again on a live visual, or the new
        /// body and caps are added on top of the old ones; the constructor passes false.
        /// </summary>
        public void UpdateContent(bool clear)
        {
            var primitive = (ElledorVerticalLinePrimitive)comp;

            if (clear)
                Children.Clear();

            // Patterned styles become a stroked Line with a dash array, while None, Solid and
            // Double take the Border branch.
            var drawAsLine = primitive.Style != ElledorPenStyle.None && primitive.Style != ElledorPenStyle.Solid &&
                             primitive.Style != ElledorPenStyle.Double;

            var clRect = ElledorRoundHelper.GetPaintRectangle(comp, false);

            tt.X = clRect.X;
            tt.Y = clRect.Y;

            #region Draw as line

            if (drawAsLine)
            {
                // The Line runs from (0,0) to (0, height) because X1, X2 and Y1 keep their default
                // of 0. Its stroke is centred on x 0, where the caps are centred because offsetX
                // stays 0.
                line = new Line { Y2 = clRect.Height, Stroke = new SolidColorBrush(primitive.Color), StrokeThickness = primitive.Size, StrokeDashArray = ElledorBorderHelper.GetBorderStyle(primitive.Style) };
                Children.Add(line);
            }

            #endregion

            #region Draw as border

            else
            {
                // Solid strip; its width and edge thickness are set below according to the style.
                border = new Border { Height = clRect.Height, BorderBrush = new SolidColorBrush(primitive.Color) };
                Children.Add(border);
            }

            #endregion

            // Horizontal centre for the caps: 0 for the Line and the single-edge Border, and 1 for
            // Double.
            var offsetX = 0.0;

            if (!drawAsLine)
            {
                #region Draw double

                // Double: a Border 3 units wide with 1-unit left and right edges leaves a 1-unit
                // gap between two strokes, and the caps move to x 1.
                if (primitive.Style == ElledorPenStyle.Double)
                {
                    border.BorderThickness = new Thickness(1, 0, 1, 0);
                    border.Width = 3;
                    offsetX = 1;
                }

                    #endregion

                #region Draw thick

                else
                {
                    // A single left edge as thick as the line fills the whole strip width, and the
                    // caps stay centred on x 0, the strip's left edge.
                    border.BorderThickness = new Thickness(primitive.Size, 0, 0, 0);
                    border.Width = primitive.Size;
                }

                #endregion
            }

            #region Draw start cap

            // A cap is drawn only when it has a style and both of its dimensions are positive; a
            // zero width or height skips it.
            if (primitive.StartCap.Style != ElledorCapStyle.None && primitive.StartCap.Height > 0 && primitive.StartCap.Width > 0)
            {
                SetStartCap(primitive, offsetX);
            }

            #endregion

            #region Draw end cap

            if (primitive.EndCap.Style != ElledorCapStyle.None && primitive.EndCap.Height > 0 && primitive.EndCap.Width > 0)
            {
                SetEndCap(primitive, clRect, offsetX);
            }

            #endregion
        }

        #endregion

        #region Store comps

        /// <summary>
        /// Last body shape built by UpdateContent. Each call assigns only one of the two, and the
        /// other keeps whatever it held before.
        /// </summary>
        private Border border;
        private Line line;

        #endregion

        #region Fields

        /// <summary>
        /// Cast to ElledorVerticalLinePrimitive in each update, so it must be of that type.
        /// </summary>
        private readonly ElledorComponent comp;

        #endregion

        #region Constructors

        /// <summary>
        /// UpdateContent runs before RenderTransform is attached, but it has already written the
        /// shared tt, so the translation applies once the transform is assigned.
        /// </summary>
        public ElledorVerticalLinePrimitiveVisual(ElledorComponent comp)
        {
            this.comp = comp;
            UpdateContent(false);
            RenderTransform = tt;
        }

        #endregion
    }
}
