/*
 * Draws the design-time look of report bands and multi-column containers on XAML panels: a
 * background fill, a default border, a gradient title strip, and dashed red column markers. The
 * title strip sits at the top for ordinary bands and at the bottom for cross bands. Each method
 * adds new children or sets properties on the panel it is given, so calling one twice stacks a
 * second copy. DrawColumns is the exception: it keeps one column canvas on the visual and clears
 * it before redrawing. The 17-unit height of DrawHeader's strip is the same offset the band
 * overload of DrawColumns subtracts, so the markers start below the title.
 */
using System.Collections.Generic;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.RT.Helpers;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Visuals.Designer;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace Stimulsoft.Report.Design.RT.Visuals.Helpers
{
	internal static class ElledorBandVisualHelper
	{
		#region methods

	    /// <summary>
	    /// A fully transparent solid brush is replaced by the band's header end colour at alpha 40
	    /// of 255, so an otherwise invisible band still gets a faint tint; any other brush value
	    /// goes through ToWinRTBrush.
	    /// </summary>
	    public static void DrawBackground(Panel panel, ElledorBand band)
	    {
            var brush = ((ElledorContainer)band).Brush as ElledorSolidBrush;
            if (brush == null || brush.Color.A != 0)
            {
                panel.Background = brush.ToWinRTBrush();
            }
            else
            {
                var color = band.HeaderEndColor;
                color.A = 40;
                panel.Background = new SolidColorBrush(color);
            }
	    }
        
        /// <summary>
        /// Adds an unsized rectangle outline on top of the panel's existing children; hit testing
        /// is off so it does not take pointer input meant for the band.
        /// </summary>
        public static void SetDefaultBandBorder(Panel panel)
        {   
            Rectangle rectangle = new Rectangle
            {
                IsHitTestVisible = false, 
                Stroke = Brushes.DimGray
            };

            panel.Children.Add(rectangle);
        }

	    /// <summary>
	    /// Shared by both header methods, so one FontFamily instance serves every header drawn.
	    /// </summary>
	    private static readonly FontFamily headerFontFamily = new FontFamily("Arial");

		/// <summary>
		/// Builds a 17-unit strip pinned to the top of the panel with a gradient border and the
		/// header text on the left; a data band with a master component also gets a master label on
		/// the right.
		/// </summary>
		public static void DrawHeader(Panel panel, ElledorBand band)
		{
			Grid panelHeader = new Grid
			{
				IsHitTestVisible = false, 
				VerticalAlignment = VerticalAlignment.Top, 
				Height = 17
			};
			
			var border = new Border
			{
				BorderBrush = Brushes.Gray,
				BorderThickness = new Thickness(1),
			};

			// EndPoint (0,1) with the default start (0,0) runs the gradient from top to bottom,
			// from HeaderStartColor to HeaderEndColor.
			var brush = new LinearGradientBrush { EndPoint = new Point(0, 1) };
			brush.GradientStops.Add(band.HeaderStartColor, 0);
			brush.GradientStops.Add(band.HeaderEndColor, 1);

			border.Background = brush;

			var Label = new TextBlock
			{
				Foreground = Brushes.Black,
				Margin = new Thickness(2, 0, 0, 0),
				FontFamily = headerFontFamily,
				FontSize = 10,
				Text = band.GetHeaderText(),
				VerticalAlignment = VerticalAlignment.Center, 
				HorizontalAlignment = HorizontalAlignment.Left
			};

			// The border is added first so the labels render over the gradient.
			panelHeader.Children.Add(border);
			panelHeader.Children.Add(Label);

            var dband = band as ElledorDataBand;
            // Both labels share the grid's single cell; the master label is right-aligned and
            // trims at a word boundary with an ellipsis when it does not fit.
            if (dband != null && dband.MasterComponent != null)
            {
                TextBlock panelLabel = new TextBlock
                {
                    Foreground = Brushes.Black,
                    TextTrimming = TextTrimming.WordEllipsis,
                    Margin = new Thickness(0, 0, 2, 0),
                    FontFamily = headerFontFamily,
                    FontSize = Label.FontSize,
                    Text = string.Format("{0}: {1}", 
                                        ElledorLocalization.Get("PropertyMain", "MasterComponent"),
                                        dband.MasterComponent.Name),
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Right
                };

                panelHeader.Children.Add(panelLabel);
            }

			panel.Children.Add(panelHeader);
		}

		/// <summary>
		/// Like DrawHeader, but 12 units high, pinned to the bottom, with the gradient on the grid
		/// itself and a gray rectangle outline; it shows the band's Name rather than its header
		/// text.
		/// </summary>
		public static void DrawCrossHeader(Panel panel, ElledorBand band)
		{
			Grid panelHeader = new Grid
			{
                IsHitTestVisible = false,
				VerticalAlignment = VerticalAlignment.Bottom,
                HorizontalAlignment = HorizontalAlignment.Stretch,
				Height = 12
			};
			
			Rectangle rectangle = new Rectangle
			{
				Stroke = Brushes.Gray
			};

			var brush = new LinearGradientBrush { EndPoint = new Point(0, 1) };
			brush.GradientStops.Add(band.HeaderStartColor, 0);
			brush.GradientStops.Add(band.HeaderEndColor, 1);

			panelHeader.Background = brush;

			TextBlock Label = new TextBlock
			{
				Foreground = Brushes.Black,
				Margin = new Thickness(2, 0, 0, 0),				
				FontFamily = headerFontFamily,
				FontSize = 9,
				Text = band.Name,
				VerticalAlignment = VerticalAlignment.Center,
				HorizontalAlignment = HorizontalAlignment.Left
			};

			panelHeader.Children.Add(rectangle);
			panelHeader.Children.Add(Label);

			panel.Children.Add(panelHeader);
		}

		/// <summary>
		/// Outlines column boundaries for a data band with two or more columns; a null band or one
		/// with one column or fewer draws nothing.
		/// </summary>
		public static void DrawColumns(ElledorBandVisual visual, ElledorDataBand band)
		{
			if ((band == null) || (band.Columns <= 1)) return;

			// Subtracts the 17-unit header strip so the markers start below it.
			var height = visual.Height - 17;

			// The column canvas is created once and kept on the visual; later calls clear and
			// refill it rather than adding another canvas.
			if (visual.canvasPageColumns == null)
			{
				visual.canvasPageColumns = new ElledorPanelEx {Height = height, VerticalAlignment = VerticalAlignment.Bottom};
				visual.Children.Add(visual.canvasPageColumns);
			}
			else
			{
                visual.canvasPageColumns.Children.Clear();
			}

			var panel = visual.canvasPageColumns;

		    // Clips to the visual's area so markers beyond its width are hidden.
		    var rect = new RectangleGeometry();
            rect.Rect = new Rect(0, 0, visual.Width, height);
		    panel.Clip = rect;

			var unit = band.Page.Unit;
			var width = ElledorRoundHelper.RoundD(unit.ConvertToHInches(band.GetColumnWidth()));
			var gaps = ElledorRoundHelper.RoundD(unit.ConvertToHInches(band.ColumnGaps));
			
			// Each pass records the end of a column and, if there is a gap, the start of the next
			// one. Example: Columns 3, width 100, gaps 20 gives 100,120,220,240, so the pairs
			// outline the two gaps.
			var x = width;
			List<double> points = new List<double>();
			for (int index = 1; index < band.Columns; index++)
			{
				points.Add(x);
				if (gaps != 0)
                    points.Add(x + gaps);
				x += width + gaps;
			}

			// With zero gaps there is one point per boundary, and an odd count is padded with the
			// next boundary so pairs are complete. Example: Columns 4, width 100, no gaps gives
			// 100,200,300 plus 400, outlining columns two and four so their edges mark every
			// boundary.
			if ((points.Count % 2) != 0)
				points.Add(x);

		    int border = points.Count;
		    for (int index = 0; index < border; index += 2)
			{
				x = points[index];
                var w = points[index + 1] - x;

                // Height plus 2 and Y of -1 push the top and bottom strokes outside the clip,
                // leaving only the vertical dashed edges visible.
                var rectangle = new Rectangle
		        {
		            IsHitTestVisible = false, 
                    Width = w, 
                    Height = height + 2, 
                    Stroke = Brushes.Red,
		            StrokeDashArray = new DoubleCollection { 4, 5 }, 
                    RenderTransform =  new TranslateTransform {X= x, Y = -1}
		        };
				
                visual.canvasPageColumns.Children.Add(rectangle);
			}
		}

		/// <summary>
		/// Same column-marker logic for a panel container, but it uses the visual's full height
		/// because no header strip is subtracted.
		/// </summary>
		public static void DrawColumns(ElledorContainerVisual visual, ElledorPanel panel)
		{
			if ((panel == null) || (panel.Columns <= 1)) return;

			var height = visual.Height;

			if (visual.canvasPageColumns == null)
			{
				visual.canvasPageColumns = new ElledorPanelEx { Height = height, VerticalAlignment = VerticalAlignment.Bottom };
				visual.Children.Add(visual.canvasPageColumns);
			}
			else
			{
                visual.canvasPageColumns.Children.Clear();
			}

			var canvas = visual.canvasPageColumns;

		    var rect = new RectangleGeometry();
		    rect.Rect = new Rect(0, 0, visual.Width, height);
		    canvas.Clip = rect;

		    var unit = panel.Page.Unit;
			var width = ElledorRoundHelper.RoundD(unit.ConvertToHInches(panel.GetColumnWidth()));
			var gaps = ElledorRoundHelper.RoundD(unit.ConvertToHInches(panel.ColumnGaps));

			var x = width;
			List<double> points = new List<double>();
			for (int index = 1; index < panel.Columns; index++)
			{
				points.Add(x);
				if (gaps != 0)
                    points.Add(x + gaps);
                x += width + gaps;
			}

			if ((points.Count % 2) != 0)
				points.Add(x);            

			int border = points.Count;
			for (int index = 0; index < border; index+=2)
			{
				x = points[index];
                var w = points[index + 1] - x;
           
			    var rectangle = new Rectangle
			    {
			        IsHitTestVisible = false,
                    Width = w, 
                    Height = height + 2, 
                    Stroke = Brushes.Red,
			        StrokeDashArray = new DoubleCollection {4.0, 5.0},
			        RenderTransform = new TranslateTransform { X = x, Y = -1 }
			    };

			    visual.canvasPageColumns.Children.Add(rectangle);
			}
		}

		#endregion
	}
}
