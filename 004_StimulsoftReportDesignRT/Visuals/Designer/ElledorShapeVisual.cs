/*
 * Shows a shape component on the designer surface as a Grid whose content is drawn by the
 * component's ShapeType object. A TranslateTransform attached in the constructor places the grid,
 * and every update method sets its offset from the paint rectangle, requested with false.
 * UpdateContent sizes the grid before calling DrawShape, so the drawing code receives both the
 * rectangle and a target that is already sized.
 */
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml;

using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    internal sealed class ElledorShapeVisual : Grid, IElledorDesignerVisualComponent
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

        public ElledorShapeVisual(ElledorComponent comp)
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
            var baseRect = (ElledorShape)comp;
            var rect = baseRect.GetPaintRectangle(false);
            tt.X = rect.X;
            tt.Y = rect.Y;
        }

        public void UpdateClientRectangle()
        {
            var baseRect = (ElledorShape)comp;
            var rect = baseRect.GetPaintRectangle(false);
            tt.X = rect.X;
            tt.Y = rect.Y;

            this.Width = rect.Width;
            this.Height = rect.Height;
        }

        public void UpdateContent(bool clear)
        {
            var shape = (ElledorShape)comp;
            if (clear) this.Children.Clear();


            var rect = shape.GetPaintRectangle(false);
            tt.X = rect.X;
            tt.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;

            // The shape type object draws into this grid using the same rectangle that sized it;
            // with clear false, its output is added beside whatever the grid already holds.
            shape.ShapeType.DrawShape(shape, rect, this);

            this.DrawConditionsImage(comp.Conditions, false);
        }
        #endregion
    }
}
