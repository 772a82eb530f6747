// Stand-in for the report engine: the properties an image lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorImage
    {
        #region Methods
        /// <summary>
        /// Returns the image's sources (the image, its data, its address, its data column) first, then the component's
        /// properties.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Image, new[] { helper.Image(), helper.ImageData(), helper.ImageURL(), helper.DataColumn() } }
            };
            foreach (var pair in base.GetProperties(propertyGrid, level))
                ElledorPropertyGridObjectHelper.Add(properties, pair.Key, pair.Value);
            return properties;
        }
        #endregion
    }
}
