/*
 * Shows a barcode component in the designer as a Grid positioned by a TranslateTransform.
 * UpdateContent draws the barcode onto a fresh Canvas sized to the paint rectangle at the origin.
 * It then aligns that Canvas inside the Grid by the component's vertical and horizontal alignment
 * and rotates it for the component's Angle. Last, it applies the border, a clip to the Grid's
 * bounds and the conditions icon. UpdatePosition only moves the Grid, while UpdateClientRectangle
 * also resizes it and renews the clip, so drawing never spills past the new bounds.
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
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.BarCodes;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using RectangleF = System.Drawing.RectangleF;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorBarCodeVisual : Grid, IElledorDesignerVisualComponent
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
		private readonly TranslateTransform tt = new TranslateTransform();
		#endregion

		#region Methods
		public void UpdateHighlightState()
		{
		}

		public void UpdatePosition()
		{
			var barCode = comp as ElledorBarCode;

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(barCode,
				barCode.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;
		}

		public void UpdateClientRectangle()
		{
			var barCode = comp as ElledorBarCode;

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(barCode,
				barCode.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;

			var roundRectangle = new RectangleGeometry();
			roundRectangle.Rect = new Rect(0, 0, newRectangle.Width, newRectangle.Height);
			this.Clip = roundRectangle;
		}

		public void UpdateContent(bool clear)
		{
			var barCode = comp as ElledorBarCode;
			if (clear) Children.Clear();

			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(barCode,
				barCode.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;

			// The drawing rectangle keeps the component's size but starts at 0,0, because the
			// Canvas is placed by the Grid and the transform rather than by report coordinates.
			RectangleF drawRect = newRectangle.ToRectangleF();
			drawRect.X = 0;
			drawRect.Y = 0;

			var canvas = new Canvas();
			barCode.BarCodeType.Draw(canvas, barCode, drawRect);
			Children.Add(canvas);

			#region VertAlignment
			// Values outside these cases leave the Canvas at its default alignment; the same holds
			// for the horizontal switch below.
			switch (barCode.VertAlignment)
			{
				case ElledorVertAlignment.Top:
					canvas.VerticalAlignment = VerticalAlignment.Top;
					break;

				case ElledorVertAlignment.Center:
					canvas.VerticalAlignment = VerticalAlignment.Center;
					break;

				case ElledorVertAlignment.Bottom:
					canvas.VerticalAlignment = VerticalAlignment.Bottom;
					break;
			}
			#endregion

			#region HorAlignment
			switch (barCode.HorAlignment)
			{
				case ElledorHorAlignment.Left:
					canvas.HorizontalAlignment = HorizontalAlignment.Left;
					break;

				case ElledorHorAlignment.Center:
					canvas.HorizontalAlignment = HorizontalAlignment.Center;
					break;

				case ElledorHorAlignment.Right:
					canvas.HorizontalAlignment = HorizontalAlignment.Right;
					break;
			}
			#endregion

			#region Angle
			var transform = new CompositeTransform();
			// Rotation turns the Canvas about its top-left corner, which swings the drawing out of
			// the box, and each translate shifts it back. Example: at Angle180 the drawing's far
			// corner (Width, Height) lands at (-Width, -Height), and translating by (Width,
			// Height) returns it to the origin. Any other Angle keeps the identity transform.
			switch (barCode.Angle)
			{
				case ElledorAngle.Angle90:
					transform.Rotation = -90;
					transform.TranslateY = newRectangle.Height;
					break;

				case ElledorAngle.Angle180:
					transform.Rotation = -180;
					transform.TranslateY = newRectangle.Height;
					transform.TranslateX = newRectangle.Width;
					break;

				case ElledorAngle.Angle270:
					transform.Rotation = -270;
					transform.TranslateX = newRectangle.Width;
					break;
			}
			canvas.RenderTransform = transform;
			#endregion

			if (barCode.Border.Side != ElledorBorderSides.None)
			{
				ElledorBorderHelper.SetBorder(barCode.Border, this, newRectangle, false);
			}
			else
			{
			    ElledorBorderHelper.SetNoBorder(this);
			}

			// Clipping to the Grid's own size hides any part of the rotated or aligned drawing
			// that falls outside the component.
			var roundRectangle = new RectangleGeometry();
			roundRectangle.Rect = new Rect(0, 0, newRectangle.Width, newRectangle.Height);
			this.Clip = roundRectangle;

			ElledorPaintVisualComponentHelper.DrawConditionsImage(this, comp.Conditions, true);
		}
		#endregion

		#region ctor
		public ElledorBarCodeVisual(ElledorComponent comp)
		{
			this.comp = comp;

			// UpdateContent runs before the transform is attached, but it has already set tt's
			// offsets, so the Grid appears in place once RenderTransform is assigned.
			UpdateContent(false);
			this.RenderTransform = tt;
		}
		#endregion
	}
}
