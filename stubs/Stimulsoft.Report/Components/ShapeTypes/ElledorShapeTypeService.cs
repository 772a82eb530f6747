// Stand-in for the report engine: the form of a shape component. The stand-in knows one form, the rectangle.
using Stimulsoft.Base.Drawing;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Components.ShapeTypes
{
    public abstract partial class ElledorShapeTypeService
    {
        #region Methods
        /// <summary>
        /// Draws the shape, in the given rectangle, into the panel that shows it.
        /// </summary>
        public abstract void DrawShape(ElledorShape shape, RectangleD rect, Panel panel);
        #endregion
    }

    public class ElledorRectangleShapeType : ElledorShapeTypeService
    {
        #region Methods
        public override void DrawShape(ElledorShape shape, RectangleD rect, Panel panel)
        {
            panel.Children.Add(new Windows.UI.Xaml.Shapes.Rectangle
            {
                Width = rect.Width,
                Height = rect.Height,
                Stroke = new SolidColorBrush(shape.BorderColor),
                StrokeThickness = shape.Size
            });
        }
        #endregion
    }
}
