// System.ComponentModel type in the form WinRT's base library had it (own code of Stimulsoft.Base.RT)
namespace System.ComponentModel
{
    /// <summary>
    /// Converts a value from and to another representation (usually a string);
    /// derived converters override ConvertFrom and ConvertTo.
    /// </summary>
    public class TypeConverter
    {
        #region Methods
        /// <summary>
        /// Converts the value to the type of this converter.
        /// The base converter knows no representation, so the value is returned as it is.
        /// </summary>
        /// <param name="value">The value for conversion.</param>
        /// <returns>The converted value.</returns>
        public virtual object ConvertFrom(object value)
        {
            // Derived converters override this to parse a representation; here the value passes
            // through unchanged, null included.
            return value;
        }

        /// <summary>
        /// Converts the value to its representation; the base converter returns its text.
        /// </summary>
        /// <param name="value">The value for conversion.</param>
        /// <returns>The text of the value, or null for null.</returns>
        public virtual object ConvertTo(object value)
        {
            // Null stays null instead of throwing; any other value gives its ToString text.
            return value?.ToString();
        }
        #endregion
    }
}
