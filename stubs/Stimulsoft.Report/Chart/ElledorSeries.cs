// Stand-in for the report engine: a series of a chart.
using System.Collections.Generic;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// A series of a chart: its title, brush, conditions, filters and interaction.
    /// </summary>
    public class ElledorSeries : IElledorSeries, IElledorPropertyGridObject
    {
        #region Fields
        private ElledorSeriesInteraction interaction;
        #endregion

        #region Properties
        public ElledorChart Chart { get; set; }

        public ElledorExpression Title { get; set; }

        public string CoreTitle
        {
            get
            {
                return this.Title != null ? this.Title.Value : null;
            }
        }

        public ElledorBrush Brush { get; set; }

        public ElledorChartConditionsCollection Conditions { get; private set; }

        public ElledorChartFiltersCollection Filters { get; private set; }

        public ElledorSeriesInteraction Interaction
        {
            get
            {
                return this.interaction;
            }
            set
            {
                this.interaction = value;
                if (value != null) value.ParentSeries = this;
            }
        }

        public ElledorSeriesCoreXF Core { get; private set; }

        /// <summary>
        /// Gets the Guid of the page that a click on the series opens.
        /// </summary>
        public string DrillDownPageGuid
        {
            get
            {
                return this.Interaction != null ? this.Interaction.DrillDownPageGuid : null;
            }
        }
        #endregion

        #region Methods
        public ElledorComponentId ComponentId
        {
            get
            {
                return ElledorPropertyGridObjectHelper.GetComponentId(this);
            }
        }

        /// <summary>
        /// Returns the title, conditions and filters, then the brush and, for the kinds drawn with them, the markers.
        /// </summary>
        public Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var properties = new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Data, new[] { helper.Title(), helper.ChartConditions(), helper.ChartFilters() } },
                { ElledorPropertyCategories.Appearance, new[] { helper.Brush() } }
            };
            if (this is ElledorBaseLineSeries || this is ElledorStackedBaseLineSeries)
                ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance, helper.Marker(), helper.LineMarker());
            else if (this is ElledorRadarSeries)
                ElledorPropertyGridObjectHelper.Add(properties, ElledorPropertyCategories.Appearance, helper.Marker());
            return properties;
        }

        /// <summary>
        /// Returns the kind of the series: its type name without the prefix and the word Series.
        /// </summary>
        public override string ToString()
        {
            string name = this.GetType().Name;
            if (name.StartsWith("Elledor")) name = name.Substring(7);
            if (name.EndsWith("Series")) name = name.Substring(0, name.Length - 6);
            return name;
        }
        #endregion

        #region Constructor
        public ElledorSeries()
        {
            this.Title = new ElledorExpression("Series");
            this.Conditions = new ElledorChartConditionsCollection();
            this.Filters = new ElledorChartFiltersCollection();
            this.Core = new ElledorSeriesCoreXF(this);
        }
        #endregion
    }
}
