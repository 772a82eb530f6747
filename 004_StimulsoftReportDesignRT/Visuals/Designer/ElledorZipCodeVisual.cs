/*
 * Renders a zip-code component on the designer as a Grid, which is moved and sized to the
 * component's paint rectangle through a shared TranslateTransform. UpdateContent draws the digits
 * through ElledorZipCodeHelper and then sets the background, the border and the conditions marker.
 * UpdatePosition and UpdateClientRectangle only move, or move and resize, without redrawing.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.RT.Helpers;
using Rect = Windows.Foundation.Rect;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    internal sealed class ElledorZipCodeVisual : Grid, IElledorDesignerVisualComponent
    {
        #region IElledorDesignerVisualComponent

        public ElledorComponent Component => comp;

        #endregion

        #region IElledorVisual

        public void UpdateHighlightState()
        {
        }

        public void UpdatePosition()
        {
            var zip = (ElledorZipCode)comp;
            var clRect = ElledorRoundHelper.GetPaintRectangle(zip, zip.Border.IsDefault);

            tt.X = clRect.X;
            tt.Y = clRect.Y;
        }

        public void UpdateClientRectangle()
        {
            var zip = (ElledorZipCode)comp;
            var clRect = ElledorRoundHelper.GetPaintRectangle(zip, zip.Border.IsDefault);

            tt.X = clRect.X;
            tt.Y = clRect.Y;

            Width = clRect.Width;
            Height = clRect.Height;
        }

        /// <summary>
        /// Pass clear true when redrawing a live visual so earlier children are removed first; the
        /// constructor passes false.
        /// </summary>
        public void UpdateContent(bool clear)
        {
            var zip = (ElledorZipCode)comp;
            if (clear) Children.Clear();
            var rect = ElledorRoundHelper.GetPaintRectangle(comp, zip.Border.IsDefault);

            tt.X = rect.X;
            tt.Y = rect.Y;

            Width = rect.Width;
            Height = rect.Height;

            // Local rectangle starting at (0,0), because the translation already supplies the
            // offset.
            var uiRect = new Rect(0, 0, rect.Width, rect.Height);
            var helper = new ElledorZipCodeHelper(this, zip.Size);
            helper.DrawZipCode(zip, uiRect);

            var backSolidBrush = zip.Brush as Stimulsoft.Base.Drawing.ElledorSolidBrush;
            // A transparent solid background is replaced with white at alpha 150, so the area
            // shows as pale white rather than see-through. Any other brush is converted as is.
            if (backSolidBrush != null && backSolidBrush.Color == Colors.Transparent)
                Background = new SolidColorBrush(Color.FromArgb(150, 255, 255, 255));
            else
                Background = zip.Brush.ToWinRTBrush();

            // When the border has no sides, SetNoBorder is called instead of drawing one.
            if (zip.Border.Side != Stimulsoft.Base.Drawing.ElledorBorderSides.None)
                ElledorBorderHelper.SetBorder(zip.Border, this, rect, false);
            else
                ElledorBorderHelper.SetNoBorder(this);

            ElledorPaintVisualComponentHelper.DrawConditionsImage(this, comp.Conditions, false);
        }

        #endregion

        #region Fields

        private readonly ElledorComponent comp;

        #endregion

        /// <summary>
        /// Assigned as RenderTransform in the constructor before UpdateContent first writes to it.
        /// </summary>
        private readonly TranslateTransform tt = new TranslateTransform();

        public ElledorZipCodeVisual(ElledorComponent comp)
        {
            this.comp = comp;
            RenderTransform = tt;
            UpdateContent(false);
        }
    }
}
