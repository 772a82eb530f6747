// Stand-in for the report engine: the properties a group header lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorGroupHeaderBand
    {
        #region Methods
        /// <summary>
        /// Returns the group's condition and sort direction first, then the band's properties, with the band's own
        /// interaction.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Data, new[] { helper.Condition(), helper.SortDirection() } },
                { ElledorPropertyCategories.Position, new[] { helper.Height() } },
                { ElledorPropertyCategories.Appearance, new[] { helper.Brush(), helper.Border(), helper.Conditions(), helper.ComponentStyle() } },
                { ElledorPropertyCategories.Behavior, new[] { helper.Enabled(), helper.CanGrow(), helper.CanShrink(), helper.BandInteraction() } },
                { ElledorPropertyCategories.Design, new[] { helper.Name(), helper.Alias(), helper.Restrictions(), helper.Locked(), helper.Linked() } }
            };
        }
        #endregion
    }
}
