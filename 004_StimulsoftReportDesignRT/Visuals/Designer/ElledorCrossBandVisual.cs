/*
 * Draws a cross band in the report designer as a Grid that is moved by a TranslateTransform
 * instead of layout. UpdateContent builds the children in order: background, default border, cross
 * header, then the conditions image. UpdateClientRectangle resizes the grid and redraws only the
 * header. UpdatePosition only moves it. All three methods do nothing when the band is not a cross
 * band.
 */
using Stimulsoft.Report.RT.Helpers;
using Stimulsoft.Report.Design.RT.Visuals.Helpers;
namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
	internal sealed class ElledorCrossBandVisual : Windows.UI.Xaml.Controls.Grid, IElledorDesignerVisualComponent
    {
        #region IElledorDesignerVisualComponent
        private readonly Report.Components.ElledorComponent comp;
        public Report.Components.ElledorComponent Component => this.comp;

        public void UpdateHighlightState()
        {
        }

        public void UpdatePosition()
        {
            // The component is cast to ElledorBand, so this visual must only be built for bands; a
            // non-cross band leaves the visual as it was.
            var band = (Report.Components.ElledorBand)this.comp;
            if (!band.IsCross)
                return;

            var paintRect = band.GetPaintRectangle(true, true);
            paintRect.Height += 12;
            var rect = ElledorRoundHelper.GetPaintRectangle(paintRect, false);
            this.tt.X = rect.X;
            this.tt.Y = rect.Y;
        }

        public void UpdateClientRectangle()
        {
            var band = (Report.Components.ElledorBand)this.comp;
            if (!band.IsCross)
                return;

            var paintRect = band.GetPaintRectangle(true, true);
		    paintRect.Height += 11;
            var rect = ElledorRoundHelper.GetPaintRectangle(paintRect, false);
            this.tt.X = rect.X;
            this.tt.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;

            // The child at index 2 is removed and DrawCrossHeader is called again so the header
            // follows the new size; with fewer than three children nothing is redrawn.
            if (this.Children.Count >= 3)
            {
                this.Children.RemoveAt(2);
                ElledorBandVisualHelper.DrawCrossHeader(this, band);
            }
        }

        public void UpdateContent(bool clear)
        {
            var band = (Report.Components.ElledorBand)this.comp;
            if (!band.IsCross) return;
		    // The constructor passes false because the grid is still empty; callers redrawing an
		    // existing visual pass true, or every call would add another set of children on top of
		    // the old ones.
		    if (clear) this.Children.Clear();

		    var paintRect = band.GetPaintRectangle(true, true);
		    paintRect.Height += 11;
			var rect = ElledorRoundHelper.GetPaintRectangle(paintRect, false);
            this.tt.X = rect.X;
            this.tt.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;

		    ElledorBandVisualHelper.DrawBackground(this, band);
		    ElledorBandVisualHelper.SetDefaultBandBorder(this);
		    ElledorBandVisualHelper.DrawCrossHeader(this, band);
		    ElledorPaintVisualComponentHelper.DrawConditionsImage(this, this.comp.Conditions, false);
        }
        #endregion

        #region Fields
        private readonly Windows.UI.Xaml.Media.TranslateTransform tt = new Windows.UI.Xaml.Media.TranslateTransform();
        #endregion

        public ElledorCrossBandVisual(Report.Components.ElledorComponent comp)
        {
            this.comp = comp;
            // Every update method writes X and Y on this same transform, so the grid's on-screen
            // position follows those values.
            this.RenderTransform = this.tt;
            this.UpdateContent(false);
        }
    }
}
