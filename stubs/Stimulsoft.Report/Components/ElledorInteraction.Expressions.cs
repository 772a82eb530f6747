// Stand-in for the report engine: the interaction's values that the designer's interaction editor edits.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorInteraction
    {
        #region Properties
        /// <summary>
        /// Gets or sets the component whose interaction this is (set when the interaction is given to a component).
        /// </summary>
        public ElledorComponent ParentComponent { get; set; }

        public ElledorExpression Bookmark { get; set; }

        public ElledorExpression Hyperlink { get; set; }

        public ElledorExpression Tag { get; set; }

        public ElledorExpression ToolTip { get; set; }

        /// <summary>
        /// Gets or sets the file of the report that a drill-down opens.
        /// </summary>
        public string DrillDownReport { get; set; }

        public ElledorDrillDownParameter DrillDownParameter1 { get; set; }

        public ElledorDrillDownParameter DrillDownParameter2 { get; set; }

        public ElledorDrillDownParameter DrillDownParameter3 { get; set; }

        public ElledorDrillDownParameter DrillDownParameter4 { get; set; }

        public ElledorDrillDownParameter DrillDownParameter5 { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a copy of the interaction with its own expressions and drill-down parameters.
        /// </summary>
        public virtual object Clone()
        {
            var clone = (ElledorInteraction)this.MemberwiseClone();
            clone.Bookmark = new ElledorExpression(this.Bookmark.Value);
            clone.Hyperlink = new ElledorExpression(this.Hyperlink.Value);
            clone.Tag = new ElledorExpression(this.Tag.Value);
            clone.ToolTip = new ElledorExpression(this.ToolTip.Value);
            clone.DrillDownParameter1 = this.DrillDownParameter1.Clone();
            clone.DrillDownParameter2 = this.DrillDownParameter2.Clone();
            clone.DrillDownParameter3 = this.DrillDownParameter3.Clone();
            clone.DrillDownParameter4 = this.DrillDownParameter4.Clone();
            clone.DrillDownParameter5 = this.DrillDownParameter5.Clone();
            return clone;
        }
        #endregion

        #region Constructor
        public ElledorInteraction()
        {
            this.Bookmark = new ElledorExpression(string.Empty);
            this.Hyperlink = new ElledorExpression(string.Empty);
            this.Tag = new ElledorExpression(string.Empty);
            this.ToolTip = new ElledorExpression(string.Empty);
            this.DrillDownReport = string.Empty;
            this.DrillDownParameter1 = new ElledorDrillDownParameter();
            this.DrillDownParameter2 = new ElledorDrillDownParameter();
            this.DrillDownParameter3 = new ElledorDrillDownParameter();
            this.DrillDownParameter4 = new ElledorDrillDownParameter();
            this.DrillDownParameter5 = new ElledorDrillDownParameter();
        }
        #endregion
    }

    public partial class ElledorBandInteraction
    {
        #region Properties
        /// <summary>
        /// Gets or sets the expression that says whether the band starts collapsed.
        /// </summary>
        public ElledorExpression Collapsed { get; set; }

        public bool CollapseGroupFooter { get; set; }
        #endregion

        #region Methods
        public override object Clone()
        {
            var clone = (ElledorBandInteraction)base.Clone();
            clone.Collapsed = new ElledorExpression(this.Collapsed.Value);
            return clone;
        }
        #endregion

        #region Constructor
        public ElledorBandInteraction()
        {
            this.Collapsed = new ElledorExpression(string.Empty);
        }
        #endregion
    }

    /// <summary>
    /// A value that a drill-down passes to the report or page it opens: a name and an expression.
    /// </summary>
    public class ElledorDrillDownParameter
    {
        #region Properties
        public string Name { get; set; }

        public ElledorExpression Expression { get; set; }
        #endregion

        #region Methods
        public ElledorDrillDownParameter Clone()
        {
            return new ElledorDrillDownParameter { Name = this.Name, Expression = new ElledorExpression(this.Expression.Value) };
        }
        #endregion

        #region Constructor
        public ElledorDrillDownParameter()
        {
            this.Name = string.Empty;
            this.Expression = new ElledorExpression(string.Empty);
        }
        #endregion
    }
}
