// Stand-in for the report engine: the properties a text lists in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorText
    {
        #region Methods
        /// <summary>
        /// Returns the text and its format first, then the component's properties, with the font and alignment among the
        /// appearance and Editable and AutoWidth among the behaviour.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Text, new[] { helper.Text() } },
                { ElledorPropertyCategories.TextAdditional, new[] { helper.TextFormat(), helper.TextOptions(), helper.Margins(), helper.AllowHtmlTags(), helper.WordWrap(), helper.TextAngle(), helper.RightToLeft() } }
            };
            foreach (var pair in base.GetProperties(propertyGrid, level))
                ElledorPropertyGridObjectHelper.Add(properties, pair.Key, pair.Value);
            ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance,
                helper.Font(), helper.TextBrush(), helper.HorAlignment(), helper.VertAlignment());
            ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Behavior, helper.Editable(), helper.AutoWidth());
            return properties;
        }
        #endregion
    }
}
