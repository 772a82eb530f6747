// Stand-in for the report engine: a cell of a cross-tab (plain data; no rendering).
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.CrossTab
{
    /// <summary>
    /// A cell of a cross-tab: a text with the text it shows in the cross-tab's designer.
    /// </summary>
    public class ElledorCrossField : ElledorText
    {
        #region Properties
        /// <summary>
        /// Gets the text that the cell shows in the designer.
        /// </summary>
        public virtual string CellText
        {
            get
            {
                return this.Text != null ? this.Text.Value : string.Empty;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a copy of the field with its own copy of the text.
        /// </summary>
        public override object Clone()
        {
            var clone = (ElledorCrossField)base.Clone();
            clone.Text = new ElledorExpression(this.Text != null ? this.Text.Value : null);
            return clone;
        }
        #endregion
    }
}
