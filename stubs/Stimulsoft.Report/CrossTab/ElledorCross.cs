// Stand-in for the report engine: the grid of cells that a cross-tab is built into (plain data; no rendering).
using System.Collections;
using System.Collections.Generic;

namespace Stimulsoft.Report.CrossTab.Core
{
    /// <summary>
    /// The grid of a cross-tab: the cell of each field, the text of each cell and the sizes of the columns and rows
    /// (in hundredths of inch).
    /// </summary>
    public class ElledorCross
    {
        #region Fields
        private readonly Dictionary<(int X, int Y), string> cellTexts = new Dictionary<(int X, int Y), string>();
        private readonly List<double> columnWidths = new List<double>();
        private readonly List<double> rowHeights = new List<double>();
        #endregion

        #region Properties
        /// <summary>
        /// Gets the cell (a System.Drawing.Point) of each field of the cross-tab.
        /// </summary>
        public Hashtable Fields { get; private set; }

        public double MaxWidth { get; set; }

        public double MaxHeight { get; set; }

        public IList<double> ColumnWidths
        {
            get
            {
                return this.columnWidths;
            }
        }

        public IList<double> RowHeights
        {
            get
            {
                return this.rowHeights;
            }
        }
        #endregion

        #region Methods
        public void SetTextOfCell(int x, int y, string text)
        {
            this.cellTexts[(x, y)] = text;
        }

        public string GetTextOfCell(int x, int y)
        {
            string text;
            return this.cellTexts.TryGetValue((x, y), out text) ? text : null;
        }

        /// <summary>
        /// Sizes each column to the longest text of its cells (about 7 hundredths of inch a character).
        /// </summary>
        public void DoAutoSize()
        {
            this.columnWidths.Clear();
            this.rowHeights.Clear();
            foreach (DictionaryEntry entry in this.Fields)
            {
                var cell = (System.Drawing.Point)entry.Value;
                while (this.columnWidths.Count <= cell.X) this.columnWidths.Add(50);
                while (this.rowHeights.Count <= cell.Y) this.rowHeights.Add(20);
                var text = this.GetTextOfCell(cell.X, cell.Y) ?? string.Empty;
                this.columnWidths[cell.X] = System.Math.Max(this.columnWidths[cell.X], text.Length * 7 + 10);
            }
        }
        #endregion

        #region Constructor
        public ElledorCross()
        {
            this.Fields = new Hashtable();
        }
        #endregion
    }

    /// <summary>
    /// What a cross-tab keeps of its last build.
    /// </summary>
    public class ElledorCrossTabInfo
    {
        #region Properties
        public ElledorCross Cross { get; set; }
        #endregion

        #region Constructor
        public ElledorCrossTabInfo()
        {
            this.Cross = new ElledorCross();
        }
        #endregion
    }
}
