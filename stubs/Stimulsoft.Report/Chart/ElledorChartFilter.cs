// Stand-in for the report engine: the filters and conditions of a chart's series.
using System.Collections.ObjectModel;
using Stimulsoft.Report.Components;
using Windows.UI;

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// A filter of a series: which of its values are kept.
    /// </summary>
    public class ElledorChartFilter
    {
        #region Properties
        public ElledorFilterItem Item { get; set; }

        public ElledorFilterDataType DataType { get; set; }

        public ElledorFilterCondition Condition { get; set; }

        public string Value { get; set; }
        #endregion

        #region Constructor
        public ElledorChartFilter(ElledorFilterItem item, ElledorFilterDataType dataType, ElledorFilterCondition condition, string value)
        {
            this.Item = item;
            this.DataType = dataType;
            this.Condition = condition;
            this.Value = value;
        }
        #endregion
    }

    public class ElledorChartFiltersCollection : Collection<ElledorChartFilter>
    {
    }

    /// <summary>
    /// A condition of a series: the values that meet it take its colour.
    /// </summary>
    public class ElledorChartCondition : ElledorChartFilter
    {
        #region Properties
        public Color Color { get; set; }
        #endregion

        #region Constructor
        public ElledorChartCondition(Color color, ElledorFilterItem item, ElledorFilterDataType dataType, ElledorFilterCondition condition, string value)
            : base(item, dataType, condition, value)
        {
            this.Color = color;
        }
        #endregion
    }

    public class ElledorChartConditionsCollection : Collection<ElledorChartCondition>
    {
    }
}
