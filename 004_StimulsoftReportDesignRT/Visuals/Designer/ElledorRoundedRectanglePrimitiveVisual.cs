/*
 * Draws a rounded rectangle primitive on the designer surface as a Grid holding one Border with
 * colored edges and rounded corners. A TranslateTransform attached in the constructor places the
 * grid. Every update method sets the transform's offset from the component's paint rectangle,
 * always requested with true here. UpdateContent replaces the border field with a new Border on
 * each call and then draws the condition markers.
 */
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
    internal sealed class ElledorRoundedRectanglePrimitiveVisual : Grid, IElledorDesignerVisualComponent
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
        /// <summary>
        /// Holds only the most recent Border; older ones stay in the grid unless UpdateContent is
        /// called with clear true.
        /// </summary>
        private Windows.UI.Xaml.Controls.Border border = null;
        #endregion

        #region Methods
        private readonly ElledorComponent comp;



        public ElledorRoundedRectanglePrimitiveVisual(ElledorComponent comp)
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
            var baseRect = (ElledorRoundedRectanglePrimitive)comp;
            var rect = baseRect.GetPaintRectangle(true);
            tt.X = rect.X;
            tt.Y = rect.Y;
        }

        public void UpdateClientRectangle()
        {
            var baseRect = (ElledorRoundedRectanglePrimitive)comp;
            var rect = baseRect.GetPaintRectangle(true);
            tt.X = rect.X;
            tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;
        }

        public void UpdateContent(bool clear)
        {
            var roundedRectanglePrimitive = (ElledorRoundedRectanglePrimitive)comp;
            if (clear) this.Children.Clear();

            var rect = roundedRectanglePrimitive.GetPaintRectangle(true);
            tt.X = rect.X;
            tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;

            // Only enabled sides get a line, each Size wide; for example, Size 2 with TopSide and
            // BottomSide gives Thickness(0, 2, 0, 2).
            border = new Windows.UI.Xaml.Controls.Border()
            {
                BorderBrush = new SolidColorBrush(roundedRectanglePrimitive.Color),
                BorderThickness = new Thickness(
                        roundedRectanglePrimitive.LeftSide ? roundedRectanglePrimitive.Size : 0,
                        roundedRectanglePrimitive.TopSide ? roundedRectanglePrimitive.Size : 0,
                        roundedRectanglePrimitive.RightSide ? roundedRectanglePrimitive.Size : 0,
                        roundedRectanglePrimitive.BottomSide ? roundedRectanglePrimitive.Size : 0)
            };

            // Round is scaled by 100 to get the radius in grid units, so Round 0.1 gives a radius
            // of 10.
            var round = roundedRectanglePrimitive.Round * 100f;

            // CornerRadius takes top-left, top-right, bottom-right and bottom-left in that order,
            // so LeftSide rounds the top-left corner, TopSide the top-right, RightSide the
            // bottom-right and BottomSide the bottom-left.
            border.CornerRadius = new CornerRadius(
                        roundedRectanglePrimitive.LeftSide ? round : 0,
                        roundedRectanglePrimitive.TopSide ? round : 0,
                        roundedRectanglePrimitive.RightSide ? round : 0,
                        roundedRectanglePrimitive.BottomSide ? round : 0);
            
            this.Children.Add(border);

            this.DrawConditionsImage(comp.Conditions, false);
        }
        #endregion
    }
}
