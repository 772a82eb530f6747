// Stand-in for the report engine: the expression of a check box that tells whether it is checked.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorCheckBox
    {
        #region Properties
        /// <summary>
        /// Gets or sets the expression whose value checks the box (a data column dropped on the page names it).
        /// </summary>
        public ElledorExpression Checked { get; set; } = new ElledorExpression();
        #endregion
    }
}
