// Stand-in for the report engine: the items a variable offers the user, kept as texts (Keys, Values).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// How the viewer asks the user for a variable: the offered items (a key and a label each) and whether other values are allowed.
    /// </summary>
    public partial class ElledorDialogInfo
    {
        #region Fields
        /// <summary>
        /// Separates the From and To of a range's key.
        /// </summary>
        public const string RangeSeparator = "<<|>>";
        #endregion

        #region Properties
        public bool AllowUserValues { get; set; } = true;

        public ElledorDateTimeType DateTimeType { get; set; }

        /// <summary>
        /// Gets or sets the keys of the items, as invariant texts; a range's key is "From&lt;&lt;|&gt;&gt;To".
        /// </summary>
        public string[] Keys { get; set; } = new string[0];

        /// <summary>
        /// Gets or sets the labels of the items, one for each key.
        /// </summary>
        public string[] Values { get; set; } = new string[0];
        #endregion

        #region Methods
        /// <summary>
        /// Returns the items read as the kind of a type: a value type (long for any integer, double for float),
        /// the element type of a list (DateTimeList...), or a range type (DateTimeRange...).
        /// </summary>
        public List<ElledorDialogInfoItem> GetDialogInfoItems(Type type)
        {
            var items = new List<ElledorDialogInfoItem>();
            for (int index = 0; index < this.Keys.Length; index++)
            {
                var item = ElledorDialogInfoItem.Create(type);
                string key = this.Keys[index];
                int separator = key.IndexOf(RangeSeparator, StringComparison.Ordinal);
                if (item.IsRange && separator >= 0)
                {
                    item.KeyObject = Parse(key.Substring(0, separator), item.KeyType);
                    item.KeyObjectTo = Parse(key.Substring(separator + RangeSeparator.Length), item.KeyType);
                }
                else
                {
                    item.KeyObject = Parse(key, item.KeyType);
                    item.KeyObjectTo = item.KeyObject;
                }
                item.Value = index < this.Values.Length ? this.Values[index] : string.Empty;
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Reads a value of a type from its invariant text.
        /// </summary>
        internal static object Parse(string text, Type type)
        {
            if (type == typeof(Guid)) return Guid.Parse(text);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
