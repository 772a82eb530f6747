// Stand-in for the report engine: the properties a shape lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorShape
    {
        #region Methods
        /// <summary>
        /// Returns the component's properties, with the shape's type, border colour and line size among the appearance.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = base.GetProperties(propertyGrid, level);
            ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance, helper.ShapeType(), helper.BorderColor(), helper.Size());
            return properties;
        }
        #endregion
    }
}
