// Stand-in for the report engine: the legend of a chart.
using System.Drawing;
using Stimulsoft.Base.Drawing;
using Color = Windows.UI.Color;

namespace Stimulsoft.Report.Chart
{
    public enum ElledorLegendDirection
    {
        TopToBottom,
        LeftToRight,
        BottomToTop,
        RightToLeft
    }

    public enum ElledorLegendHorAlignment
    {
        LeftOutside,
        Left,
        Center,
        Right,
        RightOutside
    }

    public enum ElledorLegendVertAlignment
    {
        TopOutside,
        Top,
        Center,
        Bottom,
        BottomOutside
    }

    public enum ElledorMarkerAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// The legend of a chart: its title, layout and appearance.
    /// </summary>
    public class ElledorLegend
    {
        #region Properties
        public bool AllowApplyStyle { get; set; } = true;

        public Color BorderColor { get; set; } = ElledorColors.Gray;

        public ElledorBrush Brush { get; set; } = new ElledorSolidBrush(ElledorColors.White);

        public int Columns { get; set; }

        public ElledorLegendDirection Direction { get; set; }

        public Font Font { get; set; } = new Font("Arial", 8);

        public bool HideSeriesWithEmptyTitle { get; set; }

        public ElledorLegendHorAlignment HorAlignment { get; set; } = ElledorLegendHorAlignment.Left;

        public int HorSpacing { get; set; } = 4;

        public Color LabelsColor { get; set; } = ElledorColors.Black;

        public ElledorMarkerAlignment MarkerAlignment { get; set; }

        public System.Drawing.Size MarkerSize { get; set; } = new System.Drawing.Size(10, 10);

        public bool MarkerBorder { get; set; } = true;

        public string Title { get; set; } = string.Empty;

        public Color TitleColor { get; set; } = ElledorColors.Gray;

        public Font TitleFont { get; set; } = new Font("Arial", 14, FontStyle.Bold);

        public ElledorLegendVertAlignment VertAlignment { get; set; } = ElledorLegendVertAlignment.Top;

        public int VertSpacing { get; set; } = 2;

        public bool Visible { get; set; } = true;
        #endregion
    }
}
