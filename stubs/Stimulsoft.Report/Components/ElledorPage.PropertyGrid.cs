// Stand-in for the report engine: the properties a page lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorPage
    {
        #region Methods
        /// <summary>
        /// Returns the page's size and layout (the page setup with its watermark), its columns, its appearance and its names (a page has no place of its own).
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Page, new[] { helper.PageSetup(), helper.Orientation(), helper.Margins(), helper.SegmentPerWidth(), helper.SegmentPerHeight() } },
                { ElledorPropertyCategories.Columns, new[] { helper.Columns(), helper.ColumnWidth(), helper.ColumnGaps() } },
                { ElledorPropertyCategories.Appearance, new[] { helper.Brush(), helper.Border(), helper.ComponentStyle() } },
                { ElledorPropertyCategories.Behavior, new[] { helper.Enabled(), helper.RightToLeft() } },
                { ElledorPropertyCategories.Design, new[] { helper.Name(), helper.Alias(), helper.Restrictions() } }
            };
        }
        #endregion
    }
}
