// Stand-in for the report engine: the markers of a series' points.
using Stimulsoft.Base.Drawing;
using Windows.UI;

namespace Stimulsoft.Report.Chart
{
    public enum ElledorMarkerType
    {
        Default,
        Rectangle,
        Triangle,
        Circle,
        HalfCircle,
        Star5,
        Star6,
        Star7,
        Star8,
        Hexagon
    }

    public interface IElledorMarker
    {
        float Angle { get; set; }

        Color BorderColor { get; set; }

        ElledorBrush Brush { get; set; }

        bool ShowInLegend { get; set; }

        float Size { get; set; }

        ElledorMarkerType Type { get; set; }

        bool Visible { get; set; }
    }

    public interface IElledorLineMarker : IElledorMarker
    {
        /// <summary>
        /// Gets or sets the distance between the markers along the line.
        /// </summary>
        double Step { get; set; }
    }

    /// <summary>
    /// The marker drawn at each point of a series.
    /// </summary>
    public class ElledorMarker : IElledorMarker
    {
        #region Properties
        public float Angle { get; set; }

        public Color BorderColor { get; set; } = ElledorColors.Black;

        public ElledorBrush Brush { get; set; } = new ElledorSolidBrush(ElledorColors.White);

        public bool ShowInLegend { get; set; } = true;

        public float Size { get; set; } = 7;

        public ElledorMarkerType Type { get; set; } = ElledorMarkerType.Circle;

        public bool Visible { get; set; } = true;
        #endregion
    }

    /// <summary>
    /// The markers drawn along the line of a series.
    /// </summary>
    public class ElledorLineMarker : ElledorMarker, IElledorLineMarker
    {
        #region Properties
        public double Step { get; set; } = 10;
        #endregion

        #region Constructor
        public ElledorLineMarker()
        {
            this.Visible = false;
        }
        #endregion
    }
}
