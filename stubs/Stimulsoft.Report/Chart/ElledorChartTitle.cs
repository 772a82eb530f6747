// Stand-in for the report engine: the title of a chart.
using System.Drawing;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// Where the title of a chart stands.
    /// </summary>
    public enum ElledorChartTitleDock
    {
        Top,
        Right,
        Bottom,
        Left
    }

    public interface IElledorChartTitle
    {
        Font Font { get; set; }

        ElledorBrush Brush { get; set; }

        StringAlignment Alignment { get; set; }

        bool AllowApplyStyle { get; set; }

        bool Antialiasing { get; set; }

        ElledorChartTitleDock Dock { get; set; }

        int Spacing { get; set; }

        string Text { get; set; }

        bool Visible { get; set; }
    }

    /// <summary>
    /// The title of a chart: its text and appearance.
    /// </summary>
    public class ElledorChartTitle : IElledorChartTitle
    {
        #region Properties
        public Font Font { get; set; } = new Font("Tahoma", 12, FontStyle.Bold);

        public ElledorBrush Brush { get; set; } = new ElledorSolidBrush(Windows.UI.Color.FromArgb(255, 0, 0, 0));

        public StringAlignment Alignment { get; set; } = StringAlignment.Center;

        public bool AllowApplyStyle { get; set; } = true;

        public bool Antialiasing { get; set; } = true;

        public ElledorChartTitleDock Dock { get; set; }

        public int Spacing { get; set; } = 2;

        public string Text { get; set; } = string.Empty;

        public bool Visible { get; set; }
        #endregion
    }
}
