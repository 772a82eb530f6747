/*
 * Renders a chart component in the designer on a Canvas whose CompositeTransform carries both the
 * chart's rotation or flip and its position. UpdateContent picks an angle or mirror scale plus a
 * compensating offset and sizes the Canvas in the unrotated frame. It then has the chart core
 * render through a context painter built on this Canvas, and adds border, background, clip and the
 * conditions icon. UpdatePosition recomputes only the translation using the same offset table, so
 * the two switches must stay in step. UpdateClientRectangle does nothing, so size changes reach
 * the Canvas only through UpdateContent.
 */
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using RectangleF = System.Drawing.RectangleF;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorChartVisual : Canvas, IElledorDesignerVisualComponent
	{
		#region DependencyProperties
		private readonly ElledorComponent comp;
		
		public ElledorComponent Component
		{
			get
			{
				return comp;
			}
		}

		#endregion

		#region Fields
		private CompositeTransform tt = new CompositeTransform();
		#endregion

		#region Methods
		public void UpdateHighlightState()
		{
		}

		public void UpdatePosition()
		{
			var chart = comp as ElledorChart;

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(chart, chart.Border.IsDefault);

			double dx = 0;
			double dy = 0;

			// These offsets match the ones in UpdateContent; the rotation and scale already set
			// there are kept.
			switch (chart.Rotation)
			{
				case ElledorImageRotation.Rotate90CCW:
					dy = newRectangle.Height;
					break;

				case ElledorImageRotation.Rotate90CW:
					dx = newRectangle.Width;
					break;

				case ElledorImageRotation.Rotate180:
					dx = newRectangle.Width;
					dy = newRectangle.Height;
					break;

				case ElledorImageRotation.FlipVertical:
					dy = newRectangle.Height;
					break;

				case ElledorImageRotation.FlipHorizontal:
					dx = newRectangle.Width;
					break;
			}

			tt.TranslateX = dx + newRectangle.X;
			tt.TranslateY = dy + newRectangle.Y;
		}

		public void UpdateClientRectangle()
		{
		}

		public void UpdateContent(bool clear)
		{
			var chart = comp as ElledorChart;
			if (clear) Children.Clear();

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(chart, chart.Border.IsDefault);

			RectangleF drawRect = new RectangleF(0, 0, (float)newRectangle.Width, (float)newRectangle.Height);

			double angle = 0;
			double dx = 0;
			double dy = 0;
			double sx = 1;
			double sy = 1;

			// CompositeTransform applies scale, then rotation, then translation, so each offset
			// moves the turned or mirrored drawing back into the paint rectangle. Example:
			// FlipVertical maps y from 0..Height to -Height..0, and dy = Height restores
			// 0..Height.
			switch (chart.Rotation)
			{
				case ElledorImageRotation.Rotate90CCW:
					angle = -90;
					dy = newRectangle.Height;
					break;

				case ElledorImageRotation.Rotate90CW:
					angle = 90;
					dx = newRectangle.Width;
					break;

				case ElledorImageRotation.Rotate180:
					angle = 180;
					dx = newRectangle.Width;
					dy = newRectangle.Height;
					break;

				case ElledorImageRotation.FlipVertical:
					sy = -1;
					dy = newRectangle.Height;
					break;

				case ElledorImageRotation.FlipHorizontal:
					sx = -1;
					dx = newRectangle.Width;
					break;
			}
					
			tt.ScaleX = sx;
			tt.ScaleY = sy;
			tt.Rotation = angle;
			tt.TranslateX = dx + newRectangle.X;
			tt.TranslateY = dy + newRectangle.Y;

			// For quarter turns the chart is laid out with width and height swapped, so the turn
			// yields the original box. Example: a 300x100 rectangle at (10,20) with Rotate90CW
			// renders into 100x300. Turning that 90 degrees about the top-left puts it at x
			// -300..0, y 0..100, and translating by (310, 20) gives x 10..310, y 20..120.
			switch (chart.Rotation)
			{
				case ElledorImageRotation.Rotate90CW:
				case ElledorImageRotation.Rotate90CCW:
					RectangleF sourceRect = drawRect;
					drawRect.Width = sourceRect.Height;
					drawRect.Height = sourceRect.Width;
					break;
			}

			if (chart.Rotation == ElledorImageRotation.Rotate90CCW
				|| chart.Rotation == ElledorImageRotation.Rotate90CW)
			{
				this.Width = newRectangle.Height;
				this.Height = newRectangle.Width;
			}
			else
			{
				this.Width = newRectangle.Width;
				this.Height = newRectangle.Height;
			}

			// The painter is built on this Canvas, and the context wrapping it receives the chart
			// element's geometry before Render is called.
			var painter = new ElledorRTContextPainter(this);

			var context = new ElledorContext(painter);

			var element = chart.Core.Render(context, drawRect, true);
			element.DrawGeom(context);
			
			context.Render();

			if (chart.Border.Side != ElledorBorderSides.None)
			{
				ElledorBorderHelper.SetBorder(chart.Border, this, newRectangle, true);
			}

            // A fully transparent solid brush is shown as white at alpha 150, so the chart area
            // stays visible on the page; any other brush is converted as it is.
            if (chart.Brush is ElledorSolidBrush && ((ElledorSolidBrush)chart.Brush).Color == Colors.Transparent)
                Background = new SolidColorBrush(Color.FromArgb(150, 255, 255, 255));
            else
                Background = chart.Brush.ToWinRTBrush();

			// The clip uses the swapped drawRect size, which matches the Canvas's own Width and
			// Height in its unrotated frame.
			var roundRectangle = new RectangleGeometry();
			roundRectangle.Rect = new Rect(0, 0, drawRect.Width, drawRect.Height);
			this.Clip = roundRectangle;

			ElledorPaintVisualComponentHelper.DrawConditionsImage(this, comp.Conditions, true);
		}
		#endregion
		
        #region ctor
		public ElledorChartVisual(ElledorComponent comp)
		{
			this.comp = comp;

			UpdateContent(false);
			this.RenderTransform = tt;
		}
		#endregion
	}
}
