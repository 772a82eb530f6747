// Stand-in for the report engine: a text component.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component that shows a text.
    /// </summary>
    public partial class ElledorText : ElledorComponent, IElledorText, IElledorEditable
    {
        #region Properties
        public ElledorExpression Text { get; set; }

        public bool Editable { get; set; }
        #endregion

        #region Methods
        internal override ElledorComponent CloneForRender()
        {
            var clone = (ElledorText)base.CloneForRender();
            clone.Text = new ElledorExpression(this.Text != null ? this.Text.Value : null);
            return clone;
        }
        #endregion

        #region Constructor
        public ElledorText()
        {
            this.Text = new ElledorExpression(string.Empty);
        }
        #endregion
    }
}
