/*
 * Draws a report band on the designer surface as a Grid that is moved by one TranslateTransform.
 * The constructor installs that transform as the RenderTransform, and every update reuses it. Each
 * layout step takes the band's paint rectangle and grows it upward by a header strip, so the
 * Grid's top is the header's top rather than the band's. UpdatePosition only moves the Grid,
 * UpdateClientRectangle also resizes it and redraws header and columns, and UpdateContent can
 * clear all children and rebuild background, border, header, columns and the conditions icon.
 * UpdateRectangleMoveComponent keeps a translucent red marker in step with the band's
 * RectangleMoveComponent.
 */
using System.Collections.Generic;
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
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Visuals.Helpers;
using Stimulsoft.Report.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorBandVisual : Grid, IElledorDesignerVisualComponent
	{
		internal ElledorPanelEx canvasPageColumns;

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

        /// <summary>
        /// Returns the first Rectangle child, which the code treats as the move marker, or null
        /// when the Grid holds no Rectangle.
        /// </summary>
        private Rectangle GetMoveRectangle()
        {
            for (int index = 0; index < Children.Count; index++)
            {
                Rectangle rect = Children[index] as Rectangle;

                if (rect != null) return rect;
            }

            return null;
        }
		public void UpdateHighlightState()
		{
		}

        public void UpdateRectangleMoveComponent()
        {
            var band = comp as ElledorBand;

            // With no move rectangle set, any existing marker is removed; otherwise the marker is
            // created once and afterwards only repositioned and resized.
            if (band.RectangleMoveComponent == null)
            {
                Rectangle rect = GetMoveRectangle();
                if (rect != null) Children.Remove(rect);
            }
            else
            {
                Rectangle rect = GetMoveRectangle();

                if (rect == null)
                {
                    // Red at alpha 100 of 255, so content under the marker stays visible; top-left
                    // alignment lets Margin act as a plain offset inside the Grid.
                    rect = new Rectangle
                    {
                        Fill = new SolidColorBrush(Color.FromArgb(100, 255, 0, 0)),
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Top
                    };
                    Children.Add(rect);
                }

                ElledorPage page = band.Page;

                double headerHeight = page.Unit.ConvertToHInches(page.GridSize * 2);

                // The move rectangle is converted like the header height, then shifted down by
                // headerHeight because the Grid's origin is the top of the header strip, not of
                // the band.
                var rectangle = page.Unit.ConvertToHInches(band.RectangleMoveComponent.Value);
                rect.Margin = new Thickness(rectangle.X, rectangle.Y + headerHeight, 0, 0);
                rect.Width = rectangle.Width;
                rect.Height = rectangle.Height;
            }
        }

		public void UpdatePosition()
		{
			var band = comp as ElledorBand;

			ElledorPage page = band.Page;
			RectangleD outerRect = band.GetPaintRectangle(true, true);
			double headerHeight = page.Unit.ConvertToHInches(page.GridSize * 2);
			// Example: with headerHeight 16, a band painted at Y=100 with Height=50 gives a Grid
			// at Y=84 with Height=66.
			outerRect.Y -= headerHeight;
			outerRect.Height += headerHeight;

			// Only the translation changes here; size and children stay as they are.
			RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(outerRect, band.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;
		}

		public void UpdateClientRectangle()
		{
			var band = comp as ElledorBand;

			RectangleD outerRect = band.GetPaintRectangle(true, true);
			// The header strip here is a fixed 16 units added above the band.
			outerRect.Y -= 16;
			outerRect.Height += 16;

		    RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(outerRect, band.Border.IsDefault);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;

			ElledorBandVisualHelper.SetDefaultBandBorder(this);

			ElledorBandVisualHelper.DrawHeader(this, band);
			ElledorBandVisualHelper.DrawColumns(this, band as ElledorDataBand);
		}

		public void UpdateContent(bool clear)
		{
			var band = comp as ElledorBand;
			// The constructor passes false, since the Grid has no children yet.
			if (clear) Children.Clear();

			RectangleD outerRect = band.GetPaintRectangle(true, true);
			outerRect.Y -= 16;
			outerRect.Height += 16;

		    RectangleD newRectangle = ElledorRoundHelper.GetPaintRectangle(outerRect, false);
			tt.X = newRectangle.X;
			tt.Y = newRectangle.Y;

			this.Width = newRectangle.Width;
			this.Height = newRectangle.Height;

			ElledorBandVisualHelper.DrawBackground(this, band);
			ElledorBandVisualHelper.SetDefaultBandBorder(this);

			ElledorBandVisualHelper.DrawHeader(this, band);
			ElledorBandVisualHelper.DrawColumns(this, band as ElledorDataBand);

			ElledorPaintVisualComponentHelper.DrawConditionsImage(this, comp.Conditions, false);
		}
		#endregion

		#region ctor
		public ElledorBandVisual(ElledorComponent comp)
		{
			this.comp = comp;
			// The transform is installed before UpdateContent, so the offsets UpdateContent writes
			// into it take effect as soon as the Grid is shown.
			this.RenderTransform = tt;
			this.UpdateContent(false);
		}
		#endregion
	}
}
