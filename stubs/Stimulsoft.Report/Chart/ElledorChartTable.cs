// Stand-in for the report engine: the table of values a chart shows under its area.
using System.Drawing;
using Stimulsoft.Base.Drawing;
using Color = Windows.UI.Color;

namespace Stimulsoft.Report.Chart
{
    public interface IElledorChartTable
    {
        bool AllowApplyStyle { get; set; }

        Font Font { get; set; }

        Color GridLineColor { get; set; }

        bool GridLinesHor { get; set; }

        bool GridLinesVert { get; set; }

        bool GridOutline { get; set; }

        bool MarkerVisible { get; set; }

        Color TextColor { get; set; }

        bool Visible { get; set; }
    }

    /// <summary>
    /// The table of a chart: its grid and text.
    /// </summary>
    public class ElledorChartTable : IElledorChartTable
    {
        #region Properties
        public bool AllowApplyStyle { get; set; } = true;

        public Font Font { get; set; } = new Font("Arial", 8);

        public Color GridLineColor { get; set; } = ElledorColors.Gray;

        public bool GridLinesHor { get; set; } = true;

        public bool GridLinesVert { get; set; } = true;

        public bool GridOutline { get; set; } = true;

        public bool MarkerVisible { get; set; } = true;

        public Color TextColor { get; set; } = ElledorColors.DimGray;

        public bool Visible { get; set; }
        #endregion
    }
}
