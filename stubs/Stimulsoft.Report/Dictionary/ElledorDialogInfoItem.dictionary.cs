// Stand-in for the report engine: how the designer shows an item a variable offers, and the items given by an
// expression or holding an image.
using System;
using System.Globalization;

namespace Stimulsoft.Report.Dictionary
{
    public abstract partial class ElledorDialogInfoItem
    {
        #region Methods
        /// <summary>
        /// Returns the item's key ("From - To" for a range), dates written as the date type asks, followed by its label
        /// in parentheses when it has one; an empty string for an item with neither.
        /// </summary>
        public string ToString(ElledorDateTimeType dateTimeType)
        {
            string key = this.IsRange
                ? (this.KeyObject == null && this.KeyObjectTo == null ? string.Empty : FormatKey(this.KeyObject, dateTimeType) + " - " + FormatKey(this.KeyObjectTo, dateTimeType))
                : FormatKey(this.KeyObject, dateTimeType);

            return string.IsNullOrEmpty(this.Value) ? key : key + " (" + this.Value + ")";
        }

        /// <summary>
        /// Returns the key as its invariant text, "From&lt;&lt;|&gt;&gt;To" for a range (as the dialog info keeps it).
        /// </summary>
        internal string GetKeyText()
        {
            string key = Convert.ToString(this.KeyObject, CultureInfo.InvariantCulture);
            return this.IsRange ? key + ElledorDialogInfo.RangeSeparator + Convert.ToString(this.KeyObjectTo, CultureInfo.InvariantCulture) : key;
        }

        private static string FormatKey(object key, ElledorDateTimeType dateTimeType)
        {
            if (!(key is DateTime)) return key == null ? string.Empty : key.ToString();

            var date = (DateTime)key;
            switch (dateTimeType)
            {
                case ElledorDateTimeType.Date:
                    return date.ToString("d");

                case ElledorDateTimeType.Time:
                    return date.ToString("T");

                default:
                    return date.ToString("G");
            }
        }
        #endregion
    }

    /// <summary>
    /// An item whose key is an expression.
    /// </summary>
    public class ElledorExpressionDialogInfoItem : ElledorDialogInfoItem<string> { }

    /// <summary>
    /// An item whose key is a range of expressions.
    /// </summary>
    public class ElledorExpressionRangeDialogInfoItem : ElledorRangeDialogInfoItem<string> { }

    /// <summary>
    /// An item whose key is an image.
    /// </summary>
    public class ElledorImageDialogInfoItem : ElledorDialogInfoItem<object> { }
}
