// Stand-in for the report engine: the properties a component lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorComponent : IElledorPropertyGridObject
    {
        #region Methods
        /// <summary>
        /// Returns the property objects of the component by category (the same for every level).
        /// </summary>
        public virtual Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Position, new[] { helper.Left(), helper.Top(), helper.Width(), helper.Height() } },
                { ElledorPropertyCategories.Appearance, new[] { helper.Brush(), helper.Border(), helper.Conditions(), helper.ComponentStyle() } },
                { ElledorPropertyCategories.Behavior, new[] { helper.Enabled(), helper.CanGrow(), helper.CanShrink(), helper.GrowToHeight(), helper.ShiftMode(), helper.Interaction() } },
                { ElledorPropertyCategories.Design, new[] { helper.Name(), helper.Alias(), helper.Restrictions(), helper.Locked(), helper.Linked() } }
            };
        }
        #endregion
    }
}
