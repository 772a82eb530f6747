// Stand-in for the report engine: a row or column header of a cross-tab and its total.
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.CrossTab
{
    public abstract class ElledorCrossHeader : ElledorCrossField
    {
        #region Properties
        /// <summary>
        /// Gets or sets the expression whose values make the rows or the columns.
        /// </summary>
        public ElledorExpression Value { get; set; }

        /// <summary>
        /// Gets or sets the expression shown in the header cells.
        /// </summary>
        public ElledorExpression DisplayValue { get; set; }

        public bool ShowTotal { get; set; }

        /// <summary>
        /// Gets or sets the Guid of the total cell of the header.
        /// </summary>
        public string TotalGuid { get; set; }

        /// <summary>
        /// Gets the total cell of the header: the cell of the same cross-tab whose Guid is TotalGuid.
        /// </summary>
        public ElledorCrossTotal Total
        {
            get
            {
                if (this.Parent == null || string.IsNullOrEmpty(this.TotalGuid)) return null;
                foreach (ElledorComponent comp in this.Parent.Components)
                {
                    if (comp.Guid == this.TotalGuid) return comp as ElledorCrossTotal;
                }
                return null;
            }
        }

        public override string CellText
        {
            get
            {
                return this.DisplayValue.Value;
            }
        }
        #endregion

        #region Methods
        public override object Clone()
        {
            var clone = (ElledorCrossHeader)base.Clone();
            clone.Value = new ElledorExpression(this.Value.Value);
            clone.DisplayValue = new ElledorExpression(this.DisplayValue.Value);
            return clone;
        }
        #endregion

        #region Constructor
        protected ElledorCrossHeader()
        {
            this.Value = new ElledorExpression(string.Empty);
            this.DisplayValue = new ElledorExpression(string.Empty);
            this.ShowTotal = true;
        }
        #endregion
    }

    public class ElledorCrossRow : ElledorCrossHeader
    {
    }

    public class ElledorCrossColumn : ElledorCrossHeader
    {
    }

    public abstract class ElledorCrossTotal : ElledorCrossField
    {
        #region Constructor
        protected ElledorCrossTotal()
        {
            this.Text.Value = "Total";
        }
        #endregion
    }

    public class ElledorCrossRowTotal : ElledorCrossTotal
    {
    }

    public class ElledorCrossColumnTotal : ElledorCrossTotal
    {
    }

    /// <summary>
    /// A summary of a cross-tab: the cells at the crossing of the rows and the columns.
    /// </summary>
    public class ElledorCrossSummary : ElledorCrossField
    {
        #region Properties
        public ElledorExpression Value { get; set; }

        public override string CellText
        {
            get
            {
                return this.Value.Value;
            }
        }
        #endregion

        #region Methods
        public override object Clone()
        {
            var clone = (ElledorCrossSummary)base.Clone();
            clone.Value = new ElledorExpression(this.Value.Value);
            return clone;
        }
        #endregion

        #region Constructor
        public ElledorCrossSummary()
        {
            this.Value = new ElledorExpression(string.Empty);
        }
        #endregion
    }

    /// <summary>
    /// The header of one summary, shown when the cross-tab has several summaries.
    /// </summary>
    public class ElledorCrossSummaryHeader : ElledorCrossField
    {
    }
}
