// Stand-in for the report engine: lays the fields of a cross-tab out in a grid of cells (no data engine: the
// cross-tab is laid out as the designer shows it, one cell per field).
using System.Collections.Generic;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.CrossTab.Core
{
    public static class ElledorCrossTabHelper
    {
        #region Methods
        /// <summary>
        /// Fills CrossTabInfo.Cross.Fields with the cell of each field: the row headers left of the data, the column
        /// headers above it, the summaries at their crossing (down or across as SummaryDirection says), the totals
        /// after their headers and the titles in the top-left corner.
        /// </summary>
        public static void BuildCross(ElledorCrossTab crossTab, bool designTime)
        {
            var cross = new ElledorCross();
            crossTab.CrossTabInfo.Cross = cross;

            var rows = new List<ElledorCrossRow>();
            var cols = new List<ElledorCrossColumn>();
            var sums = new List<ElledorCrossSummary>();
            var sumHeaders = new List<ElledorCrossSummaryHeader>();
            foreach (ElledorComponent comp in crossTab.Components)
            {
                if (comp is ElledorCrossRow) rows.Add((ElledorCrossRow)comp);
                else if (comp is ElledorCrossColumn) cols.Add((ElledorCrossColumn)comp);
                else if (comp is ElledorCrossSummary) sums.Add((ElledorCrossSummary)comp);
                else if (comp is ElledorCrossSummaryHeader) sumHeaders.Add((ElledorCrossSummaryHeader)comp);
            }

            bool down = crossTab.SummaryDirection == ElledorSummaryDirection.DownThenAcross;
            int across = down ? 1 : System.Math.Max(1, sums.Count);
            int x0 = System.Math.Max(1, rows.Count) + (down && sumHeaders.Count > 0 ? 1 : 0);
            int y0 = System.Math.Max(1, cols.Count) + 1 + (!down && sumHeaders.Count > 0 ? 1 : 0);

            for (int index = 0; index < rows.Count; index++)
            {
                cross.Fields[rows[index]] = new System.Drawing.Point(index, y0);
                if (rows[index].Total != null) cross.Fields[rows[index].Total] = new System.Drawing.Point(index, y0 + (down ? System.Math.Max(1, sums.Count) : 1));
            }
            for (int index = 0; index < cols.Count; index++)
            {
                cross.Fields[cols[index]] = new System.Drawing.Point(x0, index + 1);
                if (cols[index].Total != null) cross.Fields[cols[index].Total] = new System.Drawing.Point(x0 + across, index + 1);
            }
            for (int index = 0; index < sums.Count; index++)
            {
                cross.Fields[sums[index]] = down ? new System.Drawing.Point(x0, y0 + index) : new System.Drawing.Point(x0 + index, y0);
            }
            for (int index = 0; index < sumHeaders.Count; index++)
            {
                cross.Fields[sumHeaders[index]] = down ? new System.Drawing.Point(x0 - 1, y0 + index) : new System.Drawing.Point(x0 + index, y0 - 1);
            }

            int colTitle = 1;
            foreach (ElledorComponent comp in crossTab.Components)
            {
                var title = comp as ElledorCrossTitle;
                if (title == null) continue;
                if (title.TypeOfComponent.StartsWith("LeftTitle")) cross.Fields[title] = new System.Drawing.Point(0, 0);
                else if (title.TypeOfComponent.StartsWith("RightTitle") || title.TypeOfComponent.StartsWith("SummaryTitle")) cross.Fields[title] = new System.Drawing.Point(x0, 0);
                else if (title.TypeOfComponent.StartsWith("Col:")) cross.Fields[title] = new System.Drawing.Point(0, colTitle++);
                else if (title.TypeOfComponent.StartsWith("Row:"))
                {
                    var row = rows.Find(r => "Row:" + r.Name == title.TypeOfComponent);
                    cross.Fields[title] = new System.Drawing.Point(row != null ? rows.IndexOf(row) : 0, y0 - 1);
                }
            }
        }

        /// <summary>
        /// Returns the rectangle, in the units of the report, of the cell (x, y) of the cross-tab's last build.
        /// </summary>
        public static RectangleD GetCellRect(ElledorCrossTab crossTab, int x, int y, int colsCount, int rowsCount, int columnsCount)
        {
            var cross = crossTab.CrossTabInfo.Cross;
            double left = 0, top = 0;
            for (int index = 0; index < x && index < cross.ColumnWidths.Count; index++) left += cross.ColumnWidths[index];
            for (int index = 0; index < y && index < cross.RowHeights.Count; index++) top += cross.RowHeights[index];
            double width = x < cross.ColumnWidths.Count ? cross.ColumnWidths[x] : 50;
            double height = y < cross.RowHeights.Count ? cross.RowHeights[y] : 20;
            return crossTab.Page.Unit.ConvertFromHInches(new RectangleD(left, top, width, height));
        }
        #endregion
    }
}
