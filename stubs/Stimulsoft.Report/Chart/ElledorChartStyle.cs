// Stand-in for the report engine: the styles of a chart (the colours its series take; nothing is drawn). The chart's
// styles are chart styles of the report (Stimulsoft.Report.ElledorChartStyle) with a number.
using Windows.UI;

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// The number of a chart style, as the designer lists them (Style01 is the first).
    /// </summary>
    public enum ElledorChartStyleId
    {
        Style01, Style02, Style03, Style04, Style05, Style06, Style07, Style08, Style09, Style10,
        Style11, Style12, Style13, Style14, Style15, Style16, Style17, Style18, Style19, Style20,
        Style21, Style22, Style23, Style24, Style25
    }

    /// <summary>
    /// The core of a chart style: its number; the chart's series take the style's colours in turn.
    /// </summary>
    public class ElledorStyleCoreXF
    {
        #region Properties
        public ElledorChartStyle Style { get; private set; }

        public ElledorChart Chart { get; set; }

        public ElledorChartStyleId StyleId { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the colour of a series: the style's colours are taken in turn by the chart's series.
        /// </summary>
        public Color GetColorBySeries(IElledorSeries series)
        {
            Color[] colors = this.Style.StyleColors;
            int index = this.Chart != null ? this.Chart.Series.IndexOf(series) : 0;
            if (index < 0) index = this.Chart.Series.Count;
            return colors[index % colors.Length];
        }
        #endregion

        #region Constructor
        public ElledorStyleCoreXF(ElledorChartStyle style)
        {
            this.Style = style;
        }
        #endregion
    }

    /// <summary>
    /// A chart style that takes its colours from a chart style of the report.
    /// </summary>
    public class ElledorCustomStyle : ElledorChartStyle
    {
        #region Properties
        public ElledorCustomStyleCoreXF CustomCore { get; }
        #endregion
    }

    public class ElledorCustomStyleCoreXF
    {
        #region Properties
        public ElledorChartStyle ReportChartStyle { get; set; }
        #endregion
    }

    public class ElledorStyle01 : ElledorChartStyle { public ElledorStyle01() : base(ElledorChartStyleId.Style01, Color.FromArgb(255, 70, 130, 180)) { } }
    public class ElledorStyle02 : ElledorChartStyle { public ElledorStyle02() : base(ElledorChartStyleId.Style02, Color.FromArgb(255, 192, 80, 77)) { } }
    public class ElledorStyle03 : ElledorChartStyle { public ElledorStyle03() : base(ElledorChartStyleId.Style03, Color.FromArgb(255, 155, 187, 89)) { } }
    public class ElledorStyle04 : ElledorChartStyle { public ElledorStyle04() : base(ElledorChartStyleId.Style04, Color.FromArgb(255, 128, 100, 162)) { } }
    public class ElledorStyle05 : ElledorChartStyle { public ElledorStyle05() : base(ElledorChartStyleId.Style05, Color.FromArgb(255, 75, 172, 198)) { } }
    public class ElledorStyle06 : ElledorChartStyle { public ElledorStyle06() : base(ElledorChartStyleId.Style06, Color.FromArgb(255, 247, 150, 70)) { } }
    public class ElledorStyle07 : ElledorChartStyle { public ElledorStyle07() : base(ElledorChartStyleId.Style07, Color.FromArgb(255, 31, 73, 125)) { } }
    public class ElledorStyle08 : ElledorChartStyle { public ElledorStyle08() : base(ElledorChartStyleId.Style08, Color.FromArgb(255, 148, 138, 84)) { } }
    public class ElledorStyle09 : ElledorChartStyle { public ElledorStyle09() : base(ElledorChartStyleId.Style09, Color.FromArgb(255, 112, 48, 160)) { } }
    public class ElledorStyle10 : ElledorChartStyle { public ElledorStyle10() : base(ElledorChartStyleId.Style10, Color.FromArgb(255, 0, 176, 80)) { } }
    public class ElledorStyle11 : ElledorChartStyle { public ElledorStyle11() : base(ElledorChartStyleId.Style11, Color.FromArgb(255, 255, 192, 0)) { } }
    public class ElledorStyle12 : ElledorChartStyle { public ElledorStyle12() : base(ElledorChartStyleId.Style12, Color.FromArgb(255, 0, 112, 192)) { } }
    public class ElledorStyle13 : ElledorChartStyle { public ElledorStyle13() : base(ElledorChartStyleId.Style13, Color.FromArgb(255, 127, 127, 127)) { } }
    public class ElledorStyle14 : ElledorChartStyle { public ElledorStyle14() : base(ElledorChartStyleId.Style14, Color.FromArgb(255, 196, 89, 17)) { } }
    public class ElledorStyle15 : ElledorChartStyle { public ElledorStyle15() : base(ElledorChartStyleId.Style15, Color.FromArgb(255, 84, 130, 53)) { } }
    public class ElledorStyle16 : ElledorChartStyle { public ElledorStyle16() : base(ElledorChartStyleId.Style16, Color.FromArgb(255, 165, 42, 42)) { } }
    public class ElledorStyle17 : ElledorChartStyle { public ElledorStyle17() : base(ElledorChartStyleId.Style17, Color.FromArgb(255, 46, 139, 87)) { } }
    public class ElledorStyle18 : ElledorChartStyle { public ElledorStyle18() : base(ElledorChartStyleId.Style18, Color.FromArgb(255, 218, 112, 214)) { } }
    public class ElledorStyle19 : ElledorChartStyle { public ElledorStyle19() : base(ElledorChartStyleId.Style19, Color.FromArgb(255, 100, 149, 237)) { } }
    public class ElledorStyle20 : ElledorChartStyle { public ElledorStyle20() : base(ElledorChartStyleId.Style20, Color.FromArgb(255, 210, 105, 30)) { } }
    public class ElledorStyle21 : ElledorChartStyle { public ElledorStyle21() : base(ElledorChartStyleId.Style21, Color.FromArgb(255, 72, 61, 139)) { } }
    public class ElledorStyle22 : ElledorChartStyle { public ElledorStyle22() : base(ElledorChartStyleId.Style22, Color.FromArgb(255, 0, 128, 128)) { } }
    public class ElledorStyle23 : ElledorChartStyle { public ElledorStyle23() : base(ElledorChartStyleId.Style23, Color.FromArgb(255, 178, 34, 34)) { } }
    public class ElledorStyle24 : ElledorChartStyle { public ElledorStyle24() : base(ElledorChartStyleId.Style24, Color.FromArgb(255, 85, 107, 47)) { } }
    public class ElledorStyle25 : ElledorChartStyle { public ElledorStyle25() : base(ElledorChartStyleId.Style25, Color.FromArgb(255, 105, 105, 105)) { } }
}
