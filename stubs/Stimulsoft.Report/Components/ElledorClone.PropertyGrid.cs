// Stand-in for the report engine: the properties a clone lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorClone
    {
        #region Methods
        /// <summary>
        /// Returns the container that the clone repeats first, then the component's properties.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Data, new[] { helper.Container() } }
            };
            foreach (var pair in base.GetProperties(propertyGrid, level))
                ElledorPropertyGridObjectHelper.Add(properties, pair.Key, pair.Value);
            return properties;
        }
        #endregion
    }
}
