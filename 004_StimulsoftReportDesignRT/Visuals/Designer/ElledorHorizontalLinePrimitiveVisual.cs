/*
 * Draws a horizontal line primitive in the report designer on a Canvas that a TranslateTransform
 * moves to the component's paint rectangle. UpdateContent chooses how to draw the line: dashed pen
 * styles use a Line with a dash array, while Solid, Double and None use a Border whose edges form
 * the line. It then adds optional start and end caps on top. The caps use the canvas's own
 * coordinates, where x = 0 is the start of the line, x = rect.Width is its end, and y = offsetY is
 * the vertical centre the caps are aligned to. UpdatePosition and UpdateClientRectangle only move
 * the canvas; they do not resize or redraw it.
 */
using System;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.Helpers;
namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorHorizontalLinePrimitiveVisual : Windows.UI.Xaml.Controls.Canvas, IElledorDesignerVisualComponent
	{
	    #region Methods
	    /// <summary>
	    /// Adds one shape for StartCap centred on the line start (x = 0, y = offsetY); width and
	    /// height here are half the cap's dimensions, so a 10 by 6 cap gives width 5 and height 3.
	    /// </summary>
	    private void SetStartCap(Report.Components.ElledorHorizontalLinePrimitive primitive, double offsetY)
	    {
	        var cap = primitive.StartCap;
	        var height = cap.Height/2.0;
	        var width = cap.Width/2.0;
	        Windows.UI.Xaml.Media.Brush brush = new Windows.UI.Xaml.Media.SolidColorBrush(cap.Color);
	        Windows.UI.Xaml.Shapes.Shape shape;
	        switch (cap.Style)
	        {
	            // The triangle's tip sticks out past the line start by the pen size, and its base
	            // is at x = cap.Width; with a 10 by 6 cap, Size 1 and offsetY 0 the points are
	            // (-1,0), (10,-3), (10,3).
	            case Base.Drawing.ElledorCapStyle.Arrow:
	                shape = new Windows.UI.Xaml.Shapes.Polygon
	                {
	                    Points = new Windows.UI.Xaml.Media.PointCollection
	                    {
	                        new Windows.Foundation.Point(-primitive.Size, offsetY),
	                        new Windows.Foundation.Point(2*width, -height + offsetY),
	                        new Windows.Foundation.Point(2*width, height + offsetY)
	                    }
	                };
	                // A filled cap gets only a Fill; otherwise only its outline is drawn, using
	                // the line's own thickness.
	                if (cap.Fill)
	                    shape.Fill = brush;
	                else
	                {
	                    shape.Stroke = brush;
	                    shape.StrokeThickness = primitive.Size;
	                }
	                this.Children.Add(shape);
	                break;
	            // The open cap is a stroked chevron with its point at x = 0 and arms reaching to x
	            // = cap.Width; it ignores cap.Fill and keeps the default stroke thickness.
	            case Base.Drawing.ElledorCapStyle.Open:
	                var path = new Windows.UI.Xaml.Shapes.Path();
	                var geom = new Windows.UI.Xaml.Media.PathGeometry();
	                var fig = new Windows.UI.Xaml.Media.PathFigure
	                {
	                    StartPoint = new Windows.Foundation.Point(width*2, -height + offsetY)
	                };
	                fig.Segments.AddLineSegment(0, offsetY);
	                fig.Segments.AddLineSegment(width*2, height + offsetY);
	                geom.Figures.Add(fig);
	                path.Data = geom;
	                path.Stroke = brush;
	                this.Children.Add(path);
	                break;
	            // The stealth outline runs from the tip past the line start, to the upper rear
	            // corner, to an inner notch at two thirds of the cap width, to the lower rear
	            // corner, and back to the tip.
	            case Base.Drawing.ElledorCapStyle.Stealth:
	                var start = new Windows.Foundation.Point(-primitive.Size, offsetY);
	                var pArrow = new Windows.UI.Xaml.Shapes.Path();
	                var figArrow = new Windows.UI.Xaml.Media.PathFigure();

	                figArrow.Segments.AddLineSegment(start);
	                figArrow.Segments.AddLineSegment(width*2, -height + offsetY);
	                figArrow.Segments.AddLineSegment(cap.Width/3*2, offsetY + offsetY);
	                figArrow.Segments.AddLineSegment(width*2, height + offsetY);
	                figArrow.Segments.AddLineSegment(start);

	                var geo = new Windows.UI.Xaml.Media.PathGeometry();
	                geo.Figures.Add(figArrow);
	                pArrow.Data = geo;

	                if (cap.Fill)
	                    pArrow.Fill = brush;
	                else
	                {
	                    // StartPoint is moved to the tip only for outlined caps; a filled figure
	                    // keeps the default StartPoint and its first segment runs to the tip.
	                    figArrow.StartPoint = start;
	                    pArrow.Stroke = brush;
	                    pArrow.StrokeThickness = primitive.Size;
	                }

	                this.Children.Add(pArrow);
	                break;
	            // The diamond is centred on the line start; a cap 8 wide and 6 high gives the
	            // vertices (-4,0), (0,-3), (4,0), (0,3) when offsetY is 0.
	            case Base.Drawing.ElledorCapStyle.Diamond:
	                var startDiamond = new Windows.Foundation.Point(-width, offsetY);
	                var pDiamond = new Windows.UI.Xaml.Shapes.Path();
	                var figDiamond = new Windows.UI.Xaml.Media.PathFigure();
	                figDiamond.Segments.AddLineSegment(startDiamond);
	                figDiamond.Segments.AddLineSegment(0, -height + offsetY);
	                figDiamond.Segments.AddLineSegment(width, offsetY);
	                figDiamond.Segments.AddLineSegment(0, height + offsetY);
	                figDiamond.Segments.AddLineSegment(startDiamond);

	                var geoDiamond = new Windows.UI.Xaml.Media.PathGeometry();
	                geoDiamond.Figures.Add(figDiamond);
	                pDiamond.Data = geoDiamond;

	                if (cap.Fill)
	                    pDiamond.Fill = brush;
	                else
	                {
	                    figDiamond.StartPoint = startDiamond;
	                    pDiamond.Stroke = brush;
	                    pDiamond.StrokeThickness = primitive.Size;
	                }

	                this.Children.Add(pDiamond);
	                break;
	            // Canvas.Left and Top put the rectangle's centre on the line start, and its full
	            // size is the cap's width by its height.
	            case Base.Drawing.ElledorCapStyle.Square:
	                var rect = new Windows.UI.Xaml.Shapes.Rectangle();
	                rect.SetValue(Windows.UI.Xaml.Controls.Canvas.LeftProperty, -width);
	                rect.SetValue(Windows.UI.Xaml.Controls.Canvas.TopProperty, -height + offsetY);
	                rect.Width = width*2;
	                rect.Height = height*2;
	                if (cap.Fill)
	                    rect.Fill = brush;
	                else
	                {
	                    rect.Stroke = brush;
	                    rect.StrokeThickness = primitive.Size;
	                }
	                this.Children.Add(rect);
	                break;
	            // Uses the same bounding box as the square cap, so the ellipse is centred on the
	            // line start.
	            case Base.Drawing.ElledorCapStyle.Oval:
	                var ellipse = new Windows.UI.Xaml.Shapes.Ellipse();
	                ellipse.SetValue(Windows.UI.Xaml.Controls.Canvas.LeftProperty, -width);
	                ellipse.SetValue(Windows.UI.Xaml.Controls.Canvas.TopProperty, -height + offsetY);
	                ellipse.Width = width*2;
	                ellipse.Height = height*2;
	                if (cap.Fill)
	                    ellipse.Fill = brush;
	                else
	                {
	                    ellipse.Stroke = brush;
	                    ellipse.StrokeThickness = primitive.Size;
	                }
	                this.Children.Add(ellipse);
	                break;
	        }
	    }

	    /// <summary>
	    /// Mirrors SetStartCap at the line end: width1 is the paint rectangle's width, so every
	    /// shape is placed relative to x = width1 and points back into the line.
	    /// </summary>
	    private void SetEndCap(Report.Components.ElledorHorizontalLinePrimitive primitive, Base.Drawing.RectangleD clRect, double offsetY)
	    {
	        var cap = primitive.EndCap;
	        var width1 = clRect.Width;
	        var height = cap.Height/2;
	        var width = cap.Width/2;
	        Windows.UI.Xaml.Media.Brush brush = new Windows.UI.Xaml.Media.SolidColorBrush(cap.Color);
	        Windows.UI.Xaml.Shapes.Shape shape;
	        switch (cap.Style)
	        {
	            // The tip sticks out past the end by the pen size, and the base is one cap width
	            // before the end; with width1 100, a cap 10 wide and Size 1, the tip is at x = 101
	            // and the base is at x = 90.
	            case Base.Drawing.ElledorCapStyle.Arrow:
	                shape = new Windows.UI.Xaml.Shapes.Polygon
	                {
	                    Points = new Windows.UI.Xaml.Media.PointCollection
	                    {
	                        new Windows.Foundation.Point(width1 + primitive.Size, offsetY),
	                        new Windows.Foundation.Point(width1 - 2*width, -height + offsetY),
	                        new Windows.Foundation.Point(width1 - 2*width, height + offsetY)
	                    }
	                };
	                if (cap.Fill)
	                    shape.Fill = brush;
	                else
	                {
	                    shape.Stroke = brush;
	                    shape.StrokeThickness = primitive.Size;
	                }
	                this.Children.Add(shape);
	                break;
	            // A stroked chevron whose point is on the line end; cap.Fill is not used here
	            // either.
	            case Base.Drawing.ElledorCapStyle.Open:
	                var path = new Windows.UI.Xaml.Shapes.Path();
	                var geom = new Windows.UI.Xaml.Media.PathGeometry();
	                var fig = new Windows.UI.Xaml.Media.PathFigure
	                {
	                    StartPoint = new Windows.Foundation.Point(width1 - 2*width, -height + offsetY)
	                };
	                fig.Segments.AddLineSegment(width1, offsetY);
	                fig.Segments.AddLineSegment(width1 - 2*width, height + offsetY);
	                geom.Figures.Add(fig);
	                path.Data = geom;
	                path.Stroke = brush;
	                this.Children.Add(path);
	                break;
	            // Same outline as the start stealth cap, reflected so the notch sits two thirds of
	            // the cap width back from width1.
	            case Base.Drawing.ElledorCapStyle.Stealth:
	                var start = new Windows.Foundation.Point(width1 + primitive.Size, offsetY);
	                var pArrow = new Windows.UI.Xaml.Shapes.Path();
	                var figArrow = new Windows.UI.Xaml.Media.PathFigure();

	                figArrow.Segments.AddLineSegment(start);
	                figArrow.Segments.AddLineSegment(width1 - width*2, -height + offsetY);
	                figArrow.Segments.AddLineSegment(width1 - cap.Width/3*2, offsetY + offsetY);
	                figArrow.Segments.AddLineSegment(width1 - width*2, height + offsetY);
	                figArrow.Segments.AddLineSegment(start);

	                var geo = new Windows.UI.Xaml.Media.PathGeometry();
	                geo.Figures.Add(figArrow);
	                pArrow.Data = geo;

	                if (cap.Fill)
	                    pArrow.Fill = brush;
	                else
	                {
	                    figArrow.StartPoint = start;
	                    pArrow.Stroke = brush;
	                    pArrow.StrokeThickness = primitive.Size;
	                }

	                this.Children.Add(pArrow);
	                break;
	            // The diamond is centred on width1, with its left and right vertices half a cap
	            // width on either side of the end.
	            case Base.Drawing.ElledorCapStyle.Diamond:
	                var endDiamond = new Windows.Foundation.Point(width1 - width, offsetY);
	                var pDiamond = new Windows.UI.Xaml.Shapes.Path();
	                var figDiamond = new Windows.UI.Xaml.Media.PathFigure();
	                figDiamond.Segments.AddLineSegment(endDiamond);
	                figDiamond.Segments.AddLineSegment(width1, -height + offsetY);
	                figDiamond.Segments.AddLineSegment(width1 + width, offsetY);
	                figDiamond.Segments.AddLineSegment(width1, height + offsetY);
	                figDiamond.Segments.AddLineSegment(endDiamond);

	                var geoDiamond = new Windows.UI.Xaml.Media.PathGeometry();
	                geoDiamond.Figures.Add(figDiamond);
	                pDiamond.Data = geoDiamond;

	                if (cap.Fill)
	                    pDiamond.Fill = brush;
	                else
	                {
	                    figDiamond.StartPoint = endDiamond;
	                    pDiamond.Stroke = brush;
	                    pDiamond.StrokeThickness = primitive.Size;
	                }

	                this.Children.Add(pDiamond);
	                break;
	            // Canvas.Left = width1 - width centres the square on the line end.
	            case Base.Drawing.ElledorCapStyle.Square:
	                var rect = new Windows.UI.Xaml.Shapes.Rectangle();
	                rect.SetValue(Windows.UI.Xaml.Controls.Canvas.LeftProperty, width1 - width);
	                rect.SetValue(Windows.UI.Xaml.Controls.Canvas.TopProperty, -height + offsetY);
	                rect.Width = width*2;
	                rect.Height = height*2;
	                if (cap.Fill)
	                    rect.Fill = brush;
	                else
	                {
	                    rect.Stroke = brush;
	                    rect.StrokeThickness = primitive.Size;
	                }
	                this.Children.Add(rect);
	                break;
	            case Base.Drawing.ElledorCapStyle.Oval:
	                var ellipse = new Windows.UI.Xaml.Shapes.Ellipse();
	                ellipse.SetValue(Windows.UI.Xaml.Controls.Canvas.LeftProperty, width1 - width);
	                ellipse.SetValue(Windows.UI.Xaml.Controls.Canvas.TopProperty, -height + offsetY);
	                ellipse.Width = width*2;
	                ellipse.Height = height*2;
	                if (cap.Fill)
	                    ellipse.Fill = brush;
	                else
	                {
	                    ellipse.Stroke = brush;
	                    ellipse.StrokeThickness = primitive.Size;
	                }
	                this.Children.Add(ellipse);
	                break;
	        }
	    }
	    #endregion

        #region IElledorDesignerVisualComponent
        /// <summary>
        /// These fields hold the shape made by the most recent UpdateContent; only the field
        /// matching the current pen style is set there.
        /// </summary>
        private Windows.UI.Xaml.Shapes.Line line;
        private Windows.UI.Xaml.Controls.Border border;

        private readonly Report.Components.ElledorComponent comp;
        public Report.Components.ElledorComponent Component => this.comp;

        public void UpdateHighlightState()
        {
        }

        /// <summary>
        /// Only the translation changes; the children keep the size they were built with.
        /// </summary>
        public void UpdatePosition()
        {
            var primitive = (Report.Components.ElledorHorizontalLinePrimitive) this.comp;
            var rect = ElledorRoundHelper.GetPaintRectangle(primitive, primitive.Border.IsDefault);
            this.tt.X = rect.X;
            this.tt.Y = rect.Y;
        }

        /// <summary>
        /// Does the same as UpdatePosition; a change of width shows only after UpdateContent
        /// rebuilds the line and its caps.
        /// </summary>
        public void UpdateClientRectangle()
        {
            var primitive = (Report.Components.ElledorHorizontalLinePrimitive)this.comp;
            var rect = ElledorRoundHelper.GetPaintRectangle(primitive, primitive.Border.IsDefault);    
            this.tt.X = rect.X;
            this.tt.Y = rect.Y;
        }

        public void UpdateContent(bool clear)
        {
            var primitive = (Report.Components.ElledorHorizontalLinePrimitive)this.comp;
            if (clear) this.Children.Clear();
	        // A true value means a dashed pen style, drawn as a Line with a dash array; None,
	        // Solid and Double fall to the Border branch.
	        var line =
		        primitive.Style != Base.Drawing.ElledorPenStyle.None &&
		        primitive.Style != Base.Drawing.ElledorPenStyle.Solid &&
		        primitive.Style != Base.Drawing.ElledorPenStyle.Double;
            var rect = ElledorRoundHelper.GetPaintRectangle(primitive, primitive.Border.IsDefault);
            this.tt.X = rect.X;
            this.tt.Y = rect.Y;

	        if (line)
	        {
		        // The Line runs along y = 0 from x = 0 to the rectangle's width; Y1, Y2 and X1
		        // keep their defaults.
		        this.line = new Windows.UI.Xaml.Shapes.Line
		        {
			        X2 = rect.Width,
			        Stroke = new Windows.UI.Xaml.Media.SolidColorBrush(primitive.Color),
			        StrokeThickness = primitive.Size,
			        StrokeDashArray = ElledorBorderHelper.GetBorderStyle(primitive.Style),
		        };
		        this.Children.Add(this.line);
	        }
            else
	        {
		        // Only the width is set here; the thickness and height of the Border depend on the
		        // style and are set below.
		        this.border = new Windows.UI.Xaml.Controls.Border
		        {
			        Width = rect.Width,
			        BorderBrush = new Windows.UI.Xaml.Media.SolidColorBrush(primitive.Color)
		        };
		        this.Children.Add(this.border);
	        }

	        // offsetY moves both caps down so they sit on the middle of the drawn line.
	        double offsetY = 0;
	        if (!line)
	        {
		        // Double gives two 1-pixel edges, top and bottom, in a 3-pixel-high border,
		        // leaving a 1-pixel gap; offsetY = 1 puts the caps on that middle row.
		        if (primitive.Style == Base.Drawing.ElledorPenStyle.Double)
		        {
			        this.border.BorderThickness = new Windows.UI.Xaml.Thickness(0, 1, 0, 1);
			        this.border.Height = 3;
			        offsetY = 1;
		        }
		        else
		        {
			        // Solid and None draw a single top edge as thick as the pen size, so the
			        // border's height equals that size.
			        this.border.BorderThickness = new Windows.UI.Xaml.Thickness(0, primitive.Size, 0, 0);
			        this.border.Height = primitive.Size;                            
		        }
	        }

            // A cap is drawn only if it has a style and both of its dimensions are positive. Caps
            // are added after the line, so they paint over it.
            if (primitive.StartCap.Style != Base.Drawing.ElledorCapStyle.None &&
	            primitive.StartCap.Height > 0 && primitive.StartCap.Width > 0)
            {
                SetStartCap(primitive, offsetY);
            }

            if (primitive.EndCap.Style != Base.Drawing.ElledorCapStyle.None &&
                primitive.EndCap.Height > 0 && primitive.EndCap.Width > 0)
            {
                // The paint rectangle is passed in so the end cap is placed at its width, matching
                // the line's length.
                SetEndCap(primitive, rect, offsetY);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// All the update methods move the canvas through this transform by writing its X and Y.
        /// </summary>
        private readonly Windows.UI.Xaml.Media.TranslateTransform tt = new Windows.UI.Xaml.Media.TranslateTransform();
	    #endregion

		/// <summary>
		/// UpdateContent is called with clear = false because the canvas has no children yet; the
		/// transform it has already positioned is attached afterwards.
		/// </summary>
		public ElledorHorizontalLinePrimitiveVisual(Report.Components.ElledorComponent comp)
        {
            this.comp = comp;
            this.UpdateContent(false);
            this.RenderTransform = this.tt;
        }
	}
}
