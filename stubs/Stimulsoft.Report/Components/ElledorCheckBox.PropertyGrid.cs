// Stand-in for the report engine: the properties a check box lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorCheckBox
    {
        #region Methods
        /// <summary>
        /// Returns the check values and the checked expression first, then the component's properties, with Editable among the behaviour.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Check, new[] { helper.CheckBoxValues(), helper.Checked() } }
            };
            foreach (var pair in base.GetProperties(propertyGrid, level))
                ElledorPropertyGridObjectHelper.Add(properties, pair.Key, pair.Value);
            ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Behavior, helper.Editable());
            return properties;
        }
        #endregion
    }
}
