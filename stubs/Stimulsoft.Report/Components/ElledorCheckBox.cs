// Stand-in for the report engine: a check box component.
using System;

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

        /// <summary>
        /// Gets or sets whether the box is checked: whether CheckedValue is the first of Values (in any case); setting
        /// it sets CheckedValue to the first or the last of Values.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                string[] values = this.Values.Split('/', ';', ',');
                return this.CheckedValue != null &&
                    string.Equals(this.CheckedValue.ToString().Trim(), values[0].Trim(), StringComparison.OrdinalIgnoreCase);
            }
            set
            {
                string[] values = this.Values.Split('/', ';', ',');
                this.CheckedValue = value ? values[0] : values[values.Length - 1];
            }
        }
        #endregion

        #region Constructor
        public ElledorCheckBox()
        {
            this.Values = "true/false";
        }
        #endregion
    }
}
