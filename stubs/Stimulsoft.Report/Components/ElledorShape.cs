// Stand-in for the report engine: a shape component (a form drawn with a border colour and thickness).
using Stimulsoft.Report.Components.ShapeTypes;
using Windows.UI;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorShape : ElledorComponent, IElledorBorder
    {
        #region Properties
        public ElledorShapeTypeService ShapeType { get; set; } = new ElledorRectangleShapeType();

        public Color BorderColor { get; set; } = Color.FromArgb(255, 0, 0, 0);

        public double Size { get; set; } = 1;
        #endregion
    }
}
