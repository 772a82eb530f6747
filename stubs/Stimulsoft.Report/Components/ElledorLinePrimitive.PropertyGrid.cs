// Stand-in for the report engine: the properties the primitives (lines and rectangles) list in the designer's property grid.
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    public abstract partial class ElledorLinePrimitive
    {
        #region Methods
        /// <summary>
        /// Returns the primitive's place, its line (colour, style and size; a horizontal or vertical line adds its caps),
        /// its behaviour and names (a primitive has no brush, border or style).
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Position, new[] { helper.Left(), helper.Top(), helper.Width(), helper.Height() } },
                { ElledorPropertyCategories.Appearance, new[] { helper.Color(), helper.Style(), helper.Size() } },
                { ElledorPropertyCategories.Behavior, new[] { helper.Enabled() } },
                { ElledorPropertyCategories.Design, new[] { helper.Name(), helper.Alias(), helper.Restrictions(), helper.Locked(), helper.Linked() } }
            };
            if (this is ElledorHorizontalLinePrimitive || this is ElledorVerticalLinePrimitive)
                ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance, helper.StartCap(), helper.EndCap());
            return properties;
        }
        #endregion
    }

    public partial class ElledorRectanglePrimitive
    {
        #region Methods
        /// <summary>
        /// Returns the line's properties, with the sides drawn among the appearance.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = base.GetProperties(propertyGrid, level);
            ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance, helper.LeftSide(), helper.TopSide(), helper.RightSide(), helper.BottomSide());
            return properties;
        }
        #endregion
    }
}
