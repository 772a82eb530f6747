// Stand-in for the report engine: the margins of a page.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The margins of a page, in the units of the report.
    /// </summary>
    public partial class ElledorMargins
    {
        #region Properties
        public double Left { get; set; }

        public double Right { get; set; }

        public double Top { get; set; }

        public double Bottom { get; set; }
        #endregion

        #region Constructor
        public ElledorMargins()
        {
        }

        public ElledorMargins(double left, double right, double top, double bottom)
        {
            this.Left = left;
            this.Right = right;
            this.Top = top;
            this.Bottom = bottom;
        }
        #endregion
    }
}
