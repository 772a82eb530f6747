// Stand-in for the report engine: the grouping of a group header band (no data engine groups the rows).
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component that groups the rows of its data band by the value of a condition.
    /// </summary>
    public interface IElledorGroup
    {
        /// <summary>
        /// Gets or sets the expression whose value makes the groups.
        /// </summary>
        ElledorExpression Condition { get; set; }

        ElledorGroupSortDirection SortDirection { get; set; }
    }

    /// <summary>
    /// The order of the groups.
    /// </summary>
    public enum ElledorGroupSortDirection
    {
        None,
        Ascending,
        Descending
    }

    public partial class ElledorGroupHeaderBand : IElledorGroup
    {
        #region Properties
        public ElledorExpression Condition { get; set; } = new ElledorExpression(string.Empty);

        public ElledorGroupSortDirection SortDirection { get; set; } = ElledorGroupSortDirection.Ascending;
        #endregion

        #region Methods
        public override object Clone()
        {
            var clone = (ElledorGroupHeaderBand)base.Clone();
            clone.Condition = new ElledorExpression(this.Condition.Value);
            return clone;
        }
        #endregion
    }
}
