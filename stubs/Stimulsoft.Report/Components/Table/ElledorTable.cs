// Stand-in for the report engine: a table, a panel of cells that the designer places and stretches as one.
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Components.Table
{
    public class ElledorTable : ElledorPanel
    {
        #region Properties
        public int ColumnCount { get; set; } = 5;

        public int RowCount { get; set; } = 5;

        public override RectangleD DefaultClientRectangle
        {
            get
            {
                return new RectangleD(0, 0, 400, 100);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Selects the cells of the table.
        /// </summary>
        public void SelectAll()
        {
            foreach (ElledorComponent cell in this.Components)
            {
                cell.Select();
            }
        }
        #endregion
    }
}
