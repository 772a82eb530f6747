// Stand-in for the report engine: the properties a bar code lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.BarCodes
{
    public partial class ElledorBarCode
    {
        #region Methods
        /// <summary>
        /// Returns the bar code's code and type first, then the component's properties, with its alignment and angle
        /// among the appearance.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Data, new[] { helper.BarCodeExpression(), helper.BarCodeType() } }
            };
            foreach (var pair in base.GetProperties(propertyGrid, level))
                ElledorPropertyGridObjectHelper.Add(properties, pair.Key, pair.Value);
            ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance, helper.HorAlignment(), helper.VertAlignment(), helper.Angle());
            return properties;
        }
        #endregion
    }
}
