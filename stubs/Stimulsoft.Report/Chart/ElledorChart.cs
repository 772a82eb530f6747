// Stand-in for the report engine: a chart component (no chart engine: it has series, no geometry).
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component that is a chart (the editors of other components find charts by it).
    /// </summary>
    public interface IElledorChart
    {
    }
}

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// A chart: its series, title, legend, constant lines, strips and style.
    /// </summary>
    public class ElledorChart : Stimulsoft.Report.Components.ElledorComponent, Stimulsoft.Report.Components.IElledorChart
    {
        #region Fields
        private ElledorChartStyle style;
        #endregion

        #region Properties
        public ElledorSeriesCollection Series { get; private set; }

        public IElledorChartTitle Title { get; set; }

        public ElledorLegend Legend { get; set; }

        public ElledorConstantLinesCollection ConstantLines { get; private set; }

        public ElledorStripsCollection Strips { get; private set; }

        public IElledorChartTable Table { get; set; }

        public Stimulsoft.Report.Components.ElledorImageRotation Rotation { get; set; }

        /// <summary>
        /// Gets or sets the style of the chart; the chart's core applies it.
        /// </summary>
        public ElledorChartStyle Style
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
                this.style.Core.Chart = this;
            }
        }

        /// <summary>
        /// Gets or sets the name of the report's chart style that a custom style takes.
        /// </summary>
        public string CustomStyleName { get; set; }

        public ElledorChartCoreXF Core { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the series, lines and strips first, then the component's properties with the chart's appearance.
        /// </summary>
        public override Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Data, new[] { helper.Series(), helper.ConstantLines(), helper.Strips() } }
            };
            foreach (var pair in base.GetProperties(propertyGrid, level))
                ElledorPropertyGridObjectHelper.Add(properties, pair.Key, pair.Value);
            ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance,
                helper.ChartStyle(), helper.ChartTitle(), helper.Legend(), helper.ChartTable(), helper.Rotation());
            return properties;
        }
        #endregion

        #region Constructor
        public ElledorChart()
        {
            this.Series = new ElledorSeriesCollection(this);
            this.Title = new ElledorChartTitle();
            this.Legend = new ElledorLegend();
            this.ConstantLines = new ElledorConstantLinesCollection();
            this.Strips = new ElledorStripsCollection();
            this.Table = new ElledorChartTable();
            this.Core = new ElledorChartCoreXF(this);
            this.Style = new ElledorStyle01();
        }
        #endregion
    }
}
