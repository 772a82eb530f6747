// Stand-in for the report engine: what the viewer's parameters read and write of a variable.
using System;
using System.Globalization;

namespace Stimulsoft.Report.Dictionary
{
    public partial class ElledorVariable
    {
        #region Fields
        private object valueObject;
        #endregion

        #region Properties
        public string Alias { get; set; }

        /// <summary>
        /// Gets or sets the type of the variable's value; a string by default.
        /// </summary>
        public Type Type { get; set; } = typeof(string);

        /// <summary>
        /// Gets or sets the value (when none was set, its text, Value, read as the variable's Type in the invariant culture,
        /// or the text itself where it is no text of that type); setting it sets Value to its text.
        /// </summary>
        public object ValueObject
        {
            get
            {
                if (this.valueObject != null || this.Value == null) return this.valueObject ?? this.Value;

                var type = Nullable.GetUnderlyingType(this.Type) ?? this.Type;
                if (type != typeof(TimeSpan) && type != typeof(Guid) && !typeof(IConvertible).IsAssignableFrom(type)) return this.Value;
                try
                {
                    return ElledorDialogInfo.Parse(this.Value, type);
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    return this.Value;
                }
            }
            set
            {
                this.valueObject = value;
                this.Value = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets how the viewer asks the user for the value: the offered items and whether others are allowed.
        /// </summary>
        public ElledorDialogInfo DialogInfo { get; set; } = new ElledorDialogInfo();
        #endregion
    }
}
