// Stand-in for the report engine: the properties a text lists in the designer's property grid.
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorText
    {
        #region Methods
        /// <summary>
        /// Returns the text first, then the component's properties, with Editable among the behaviour.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Text, new[] { helper.Text() } }
            };
            foreach (var pair in base.GetProperties(propertyGrid, level))
            {
                properties.Add(pair.Key, pair.Key == ElledorPropertyCategories.Behavior ? pair.Value.Concat(new[] { helper.Editable() }).ToArray() : pair.Value);
            }
            return properties;
        }
        #endregion
    }
}
