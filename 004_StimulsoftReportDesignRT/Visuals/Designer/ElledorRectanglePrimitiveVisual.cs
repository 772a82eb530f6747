/*
 * Draws a rectangle primitive on the designer surface as a Grid whose children depend on the pen
 * style. None draws nothing, Double draws two nested Border elements, Solid draws one Border, and
 * every other style draws a dashed Path. A TranslateTransform attached in the constructor holds
 * the position, and every update method copies the paint rectangle origin into it. Only
 * UpdateClientRectangle and UpdateContent also resize the grid. UpdateContent rebuilds the
 * children and is the only method that reads the style, color, size or side flags.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using Windows.UI;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    internal sealed class ElledorRectanglePrimitiveVisual : Grid, IElledorDesignerVisualComponent
    {
        #region Properties

        public ElledorComponent Component
        {
            get
            {
                return comp;
            }
        }

        private readonly TranslateTransform tt = new TranslateTransform();
        #endregion

        #region Methods
        private readonly ElledorComponent comp;

        /// <summary>
        /// Builds the content at once with clear false, since a new grid has no children yet.
        /// </summary>
        public ElledorRectanglePrimitiveVisual(ElledorComponent comp)
        {
            this.comp = comp;

            this.RenderTransform = tt;
            UpdateContent(false);
        }

        public void UpdateHighlightState()
        {
        }

        public void UpdatePosition()
        {
            var baseRect = (ElledorRectanglePrimitive)comp;
            var rect = baseRect.GetPaintRectangle(baseRect.Border.IsDefault);
            tt.X = rect.X;
            tt.Y = rect.Y;
        }

        public void UpdateClientRectangle()
        {
            var baseRect = (ElledorRectanglePrimitive)comp;
            var rect = baseRect.GetPaintRectangle(baseRect.Border.IsDefault);

            tt.X = rect.X;
            tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;
        }

        public void UpdateContent(bool clear)
        {
            var rectanglePrimitive = (ElledorRectanglePrimitive)comp;
            if (clear) this.Children.Clear();
            var rect = rectanglePrimitive.GetPaintRectangle(rectanglePrimitive.Border.IsDefault);
            tt.X = rect.X;
            tt.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;

            // Returns after positioning and sizing, so with clear set the grid is left empty, and
            // without it any earlier children stay.
            if (rectanglePrimitive.Style == ElledorPenStyle.None) return;

            // Both borders share one brush and a fixed width of 1 on each enabled side, whatever
            // Size holds. The inner border is inset by a 2-unit margin, giving two parallel lines
            // with a gap between them.
            if (rectanglePrimitive.Style == ElledorPenStyle.Double)
            {
                var border1 = new Windows.UI.Xaml.Controls.Border();
                var border2 = new Windows.UI.Xaml.Controls.Border();

                border1.BorderBrush = new SolidColorBrush(rectanglePrimitive.Color);
                border2.BorderBrush = border1.BorderBrush;

                border1.BorderThickness = new Thickness(
                    rectanglePrimitive.LeftSide ? 1 : 0,
                    rectanglePrimitive.TopSide ? 1 : 0,
                    rectanglePrimitive.RightSide ? 1 : 0,
                    rectanglePrimitive.BottomSide ? 1 : 0);

                border2.BorderThickness = border1.BorderThickness;
                border2.Margin = new Thickness(2);

                this.Children.Add(border1);
                this.Children.Add(border2);
            }
            else if (rectanglePrimitive.Style == ElledorPenStyle.Solid)
            {
                var border1 = new Windows.UI.Xaml.Controls.Border();
                border1.BorderBrush = new SolidColorBrush(rectanglePrimitive.Color);

                // Size applies only to the enabled sides; for example, Size 3 with only LeftSide
                // and BottomSide set gives Thickness(3, 0, 0, 3).
                border1.BorderThickness = new Thickness(
                    rectanglePrimitive.LeftSide ? rectanglePrimitive.Size : 0,
                    rectanglePrimitive.TopSide ? rectanglePrimitive.Size : 0,
                    rectanglePrimitive.RightSide ? rectanglePrimitive.Size : 0,
                    rectanglePrimitive.BottomSide ? rectanglePrimitive.Size : 0);

                this.Children.Add(border1);
            }
            else
            {
                // Each enabled side becomes its own open PathFigure with a single line, so
                // disabled sides leave gaps and no figure closes the outline.
                var path = new Path();

                var pg = new PathGeometry();

                if (rectanglePrimitive.TopSide)
                {
                    // No StartPoint is set, so the figure starts at the default (0, 0) and runs
                    // along the top edge to (rect.Width, 0).
                    var pathf = new PathFigure();
                    pathf.Segments.AddLineSegment(rect.Width, 0);
                    pg.Figures.Add(pathf);
                }

                if (rectanglePrimitive.RightSide)
                {
                    var pathf = new PathFigure
                    {
                        StartPoint = new Windows.Foundation.Point(rect.Width, 0)
                    };
                    pathf.Segments.AddLineSegment(rect.Width, rect.Height);
                    pg.Figures.Add(pathf);
                }

                if (rectanglePrimitive.BottomSide)
                {
                    var pathf = new PathFigure
                    {
                        StartPoint = new Windows.Foundation.Point(0, rect.Height)
                    };
                    pathf.Segments.AddLineSegment(rect.Width, rect.Height);
                    pg.Figures.Add(pathf);
                }

                if (rectanglePrimitive.LeftSide)
                {
                    var pathf = new PathFigure
                    {
                        StartPoint = new Windows.Foundation.Point(0, 0)
                    };
                    pathf.Segments.AddLineSegment(0, rect.Height);
                    pg.Figures.Add(pathf);
                }

                path.Data = pg;
                path.Stroke = new SolidColorBrush(rectanglePrimitive.Color);
                // Coordinates are local to the grid, so a 100 by 50 rectangle draws its right side
                // from (100, 0) to (100, 50) wherever the transform places the grid.
                path.StrokeThickness = rectanglePrimitive.Size;
                path.StrokeDashArray = ElledorBorderHelper.GetBorderStyle(rectanglePrimitive.Style);

                this.Children.Add(path);

                this.DrawConditionsImage(comp.Conditions, false);
            }
        }
        #endregion
    }
}
