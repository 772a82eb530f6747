// Stand-in for the report engine: the properties a band lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public abstract partial class ElledorBand
    {
        #region Methods
        /// <summary>
        /// Returns the band's height (a band is docked across its parent), its appearance, behaviour and names.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Position, new[] { helper.Height() } },
                { ElledorPropertyCategories.Appearance, new[] { helper.Brush(), helper.Border(), helper.Conditions(), helper.ComponentStyle() } },
                { ElledorPropertyCategories.Behavior, new[] { helper.Enabled(), helper.CanGrow(), helper.CanShrink(), helper.Interaction() } },
                { ElledorPropertyCategories.Design, new[] { helper.Name(), helper.Alias(), helper.Restrictions(), helper.Locked(), helper.Linked() } }
            };
        }
        #endregion
    }
}
