// Stand-in for the report engine: the styles of a report's charts, cross-tabs and dialogs (plain data).
using System.Collections.Generic;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI;

namespace Stimulsoft.Report
{
    /// <summary>
    /// A style of the report's charts: the colours its series take. The chart's own styles (Style01...) are these.
    /// </summary>
    public class ElledorChartStyle : ElledorBaseStyle
    {
        #region Properties
        public Color[] StyleColors { get; set; } =
        {
            Color.FromArgb(255, 70, 130, 180),
            Color.FromArgb(255, 192, 80, 77),
            Color.FromArgb(255, 155, 187, 89),
            Color.FromArgb(255, 128, 100, 162),
            Color.FromArgb(255, 75, 172, 198)
        };

        public Color BasicStyleColor { get; set; } = ElledorColors.WhiteSmoke;

        public Chart.ElledorStyleCoreXF Core { get; private set; }
        #endregion

        #region Methods
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = base.GetProperties(propertyGrid, level);
            properties.Add(ElledorPropertyCategories.Appearance, new[] { helper.StyleColors(), helper.BasicStyleColor() });
            return properties;
        }
        #endregion

        #region Constructors
        public ElledorChartStyle()
        {
            this.Core = new Chart.ElledorStyleCoreXF(this);
        }

        /// <summary>
        /// Creates a numbered style of charts whose colours are shades of a base colour.
        /// </summary>
        protected ElledorChartStyle(Chart.ElledorChartStyleId styleId, Color baseColor)
            : this()
        {
            this.Name = styleId.ToString();
            this.Core.StyleId = styleId;
            this.StyleColors = new[]
            {
                baseColor,
                ElledorColorHelper.Light(baseColor, 40),
                ElledorColorHelper.Dark(baseColor, 40),
                ElledorColorHelper.Light(baseColor, 80),
                ElledorColorHelper.Dark(baseColor, 80)
            };
        }
        #endregion
    }

    /// <summary>
    /// A style of the report's cross-tabs: their colour.
    /// </summary>
    public class ElledorCrossTabStyle : ElledorBaseStyle
    {
        #region Properties
        public Color Color { get; set; } = Color.FromArgb(255, 70, 130, 180);
        #endregion

        #region Methods
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var properties = base.GetProperties(propertyGrid, level);
            properties.Add(ElledorPropertyCategories.Appearance, new[] { propertyGrid.PropertiesHelper.Color() });
            return properties;
        }
        #endregion
    }

    /// <summary>
    /// A style of the report's dialogs: their colours.
    /// </summary>
    public class ElledorDialogStyle : ElledorBaseStyle
    {
        #region Properties
        public Color BackColor { get; set; } = ElledorColors.White;

        public Color ForeColor { get; set; } = ElledorColors.Black;
        #endregion

        #region Methods
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = base.GetProperties(propertyGrid, level);
            properties.Add(ElledorPropertyCategories.Appearance, new[] { helper.BackColor(), helper.ForeColor() });
            return properties;
        }
        #endregion
    }
}
