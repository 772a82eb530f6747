// Stand-in for the report engine: the components the designer's toolbox places (images, shapes, primitives, panels,
// sub-reports, rich texts, texts in cells, zip codes): their plain data, no drawing.
using Stimulsoft.Base.Drawing;
using Windows.UI;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component that shows an image.
    /// </summary>
    public class ElledorView : ElledorComponent
    {
        /// <summary>
        /// Gets or sets the image the designer shows for the component.
        /// </summary>
        public Windows.UI.Xaml.Media.Imaging.WriteableBitmap ImageToDraw { get; set; }
    }

    public partial class ElledorImage : ElledorView, IElledorBorder
    {
        #region Properties
        public string DataColumn { get; set; }

        public ElledorExpression ImageURL { get; set; } = new ElledorExpression();

        public ElledorExpression ImageData { get; set; } = new ElledorExpression();

        public string File { get; set; }

        public override RectangleD DefaultClientRectangle
        {
            get
            {
                return new RectangleD(0, 0, 100, 100);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the transform that turns the image by the component's rotation; the stand-in turns no image.
        /// </summary>
        public Windows.UI.Xaml.Media.Transform RotateImageComponent(Windows.UI.Xaml.Controls.Image image, RectangleD rect)
        {
            return new Windows.UI.Xaml.Media.TranslateTransform();
        }
        #endregion
    }

    public class ElledorRichText : ElledorComponent, IElledorBorder
    {
        public Color BackColor { get; set; } = Color.FromArgb(0, 255, 255, 255);
    }

    public partial class ElledorTextInCells : ElledorText
    {
    }

    public class ElledorZipCode : ElledorComponent, IElledorBorder
    {
        /// <summary>
        /// Gets or sets the thickness of the lines of the digits.
        /// </summary>
        public double Size { get; set; } = 1;
    }

    public partial class ElledorPanel : ElledorContainer
    {
        public int Columns { get; set; }

        public double ColumnWidth { get; set; }

        public double ColumnGaps { get; set; }

        /// <summary>
        /// Returns the width of a column of the panel: its width less the gaps, parted between the columns.
        /// </summary>
        public double GetColumnWidth()
        {
            return GetColumnWidth(this.Width, this.Columns, this.ColumnWidth, this.ColumnGaps);
        }

        public override RectangleD DefaultClientRectangle
        {
            get
            {
                return new RectangleD(0, 0, 200, 100);
            }
        }
    }

    public partial class ElledorClone : ElledorContainer, IElledorClone
    {
        /// <summary>
        /// Gets or sets the container whose components the clone shows.
        /// </summary>
        public ElledorContainer Container { get; set; }
    }

    public partial class ElledorSubReport : ElledorContainer
    {
        /// <summary>
        /// Gets or sets the page that the sub-report shows.
        /// </summary>
        public ElledorPage SubReportPage { get; set; }
    }

    /// <summary>
    /// A line or a frame drawn on the page.
    /// </summary>
    public abstract partial class ElledorLinePrimitive : ElledorComponent, IElledorIgnoryStyle
    {
        public Color Color { get; set; } = Color.FromArgb(255, 0, 0, 0);

        /// <summary>
        /// Gets or sets the thickness of the line.
        /// </summary>
        public double Size { get; set; } = 1;

        public ElledorPenStyle Style { get; set; }
    }

    public partial class ElledorHorizontalLinePrimitive : ElledorLinePrimitive
    {
        public ElledorCap StartCap { get; set; } = new ElledorCap();

        public ElledorCap EndCap { get; set; } = new ElledorCap();
    }

    public partial class ElledorVerticalLinePrimitive : ElledorCrossLinePrimitive
    {
        public ElledorCap StartCap { get; set; } = new ElledorCap();

        public ElledorCap EndCap { get; set; } = new ElledorCap();
    }

    /// <summary>
    /// A primitive drawn between two point primitives that may lie in different bands.
    /// </summary>
    public abstract class ElledorCrossLinePrimitive : ElledorLinePrimitive
    {
    }

    public partial class ElledorRectanglePrimitive : ElledorCrossLinePrimitive
    {
        public bool LeftSide { get; set; } = true;

        public bool TopSide { get; set; } = true;

        public bool RightSide { get; set; } = true;

        public bool BottomSide { get; set; } = true;
    }

    public class ElledorRoundedRectanglePrimitive : ElledorRectanglePrimitive
    {
        public double Round { get; set; } = 0.2;
    }

    /// <summary>
    /// The point that a cross primitive starts or ends at.
    /// </summary>
    public abstract class ElledorPointPrimitive : ElledorComponent, IElledorIgnoryStyle
    {
        public string ReferenceToGuid { get; set; }
    }

    public class ElledorStartPointPrimitive : ElledorPointPrimitive
    {
    }

    public class ElledorEndPointPrimitive : ElledorPointPrimitive
    {
    }
}
