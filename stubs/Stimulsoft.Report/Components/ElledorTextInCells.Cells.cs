// Stand-in for the report engine: the cells of a text-in-cells component, as the designer draws them.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorTextInCells
    {
        #region Properties
        /// <summary>
        /// Gets or sets the width of a cell, in the units of the report (0: one and a half times the font height).
        /// </summary>
        public double CellWidth { get; set; }

        /// <summary>
        /// Gets or sets the height of a cell, in the units of the report (0: one and a half times the font height).
        /// </summary>
        public double CellHeight { get; set; }

        /// <summary>
        /// Gets or sets the space between two cells of a line, in the units of the report.
        /// </summary>
        public double HorSpacing { get; set; }

        /// <summary>
        /// Gets or sets the space between two lines of cells, in the units of the report.
        /// </summary>
        public double VertSpacing { get; set; }
        #endregion
    }
}
