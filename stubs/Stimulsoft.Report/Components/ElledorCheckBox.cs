// Stand-in for the report engine: a check box component.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component that shows a checked or unchecked box; Values holds the pair of values ("true/false").
    /// </summary>
    public partial class ElledorCheckBox : ElledorComponent, IElledorEditable
    {
        #region Properties
        public bool Editable { get; set; }

        /// <summary>
        /// Gets or sets the checked and unchecked values, separated by '/', ';' or ','.
        /// </summary>
        public string Values { get; set; }

        /// <summary>
        /// Gets or sets the current value: the first of Values when checked.
        /// </summary>
        public object CheckedValue { get; set; }
        #endregion

        #region Constructor
        public ElledorCheckBox()
        {
            this.Values = "true/false";
        }
        #endregion
    }
}
