// Stand-in for the report engine: a filter (plain data; no data engine applies it).
using System.Collections.ObjectModel;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A filter of the rows of a band: a column compared with one or two values, or an expression.
    /// </summary>
    public class ElledorFilter : IElledorCloneable
    {
        #region Properties
        public ElledorFilterItem Item { get; set; }

        public string Column { get; set; }

        public ElledorFilterCondition Condition { get; set; }

        public string Value1 { get; set; }

        public string Value2 { get; set; }

        public ElledorFilterDataType DataType { get; set; }

        public ElledorExpression Expression { get; set; }
        #endregion

        #region Methods
        public virtual object Clone()
        {
            var clone = (ElledorFilter)this.MemberwiseClone();
            clone.Expression = new ElledorExpression(this.Expression.Value);
            return clone;
        }
        #endregion

        #region Constructors
        public ElledorFilter()
            : this(ElledorFilterItem.Value, string.Empty, ElledorFilterCondition.EqualTo, string.Empty, string.Empty, ElledorFilterDataType.String, string.Empty)
        {
        }

        public ElledorFilter(ElledorFilterItem item, string column, ElledorFilterCondition condition, string value1, string value2,
            ElledorFilterDataType dataType, string expression)
        {
            this.Item = item;
            this.Column = column;
            this.Condition = condition;
            this.Value1 = value1;
            this.Value2 = value2;
            this.DataType = dataType;
            this.Expression = new ElledorExpression(expression);
        }
        #endregion
    }

    /// <summary>
    /// The filters of a band, in order.
    /// </summary>
    public class ElledorFiltersCollection : Collection<ElledorFilter>
    {
        public ElledorFiltersCollection Clone()
        {
            var clone = new ElledorFiltersCollection();
            foreach (var filter in this) clone.Add((ElledorFilter)filter.Clone());
            return clone;
        }
    }

    /// <summary>
    /// A component whose rows are filtered.
    /// </summary>
    public interface IElledorFilter
    {
        ElledorFiltersCollection Filters { get; set; }

        ElledorFilterMode FilterMode { get; set; }

        bool FilterOn { get; set; }
    }

    /// <summary>
    /// A component whose rows are sorted: column names, each list of them preceded by "ASC" or "DESC".
    /// </summary>
    public interface IElledorSort
    {
        string[] Sort { get; set; }
    }
}
