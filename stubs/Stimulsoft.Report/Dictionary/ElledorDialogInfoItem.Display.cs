// Stand-in for the report engine: how the designer shows an item a variable offers (in its list and in the property
// grid), and the items given by an expression or holding an image.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Dictionary
{
    public abstract partial class ElledorDialogInfoItem : IElledorPropertyGridObject
    {
        #region Fields
        /// <summary>
        /// The key row of an item, by the type of its key (an image item's key is an object).
        /// </summary>
        private static readonly Dictionary<Type, Func<IElledorPropertiesHelper, IElledorPropertyObject[]>> keyProperties =
            new Dictionary<Type, Func<IElledorPropertiesHelper, IElledorPropertyObject[]>>
        {
            { typeof(bool), helper => new[] { helper.BoolDialogInfoKey() } },
            { typeof(char), helper => new[] { helper.CharDialogInfoKey() } },
            { typeof(DateTime), helper => new[] { helper.DateDialogInfoKey() } },
            { typeof(decimal), helper => new[] { helper.DecimalDialogInfoKey() } },
            { typeof(double), helper => new[] { helper.DoubleDialogInfoKey() } },
            { typeof(Guid), helper => new[] { helper.GuidDialogInfoKey() } },
            { typeof(long), helper => new[] { helper.LongDialogInfoKey() } },
            { typeof(string), helper => new[] { helper.StringDialogInfoKey() } },
            { typeof(TimeSpan), helper => new[] { helper.TimeDialogInfoKey() } },
            { typeof(object), helper => new[] { helper.ImageDialogInfoKey() } }
        };

        /// <summary>
        /// The From and To rows of a range item, by the type of its key.
        /// </summary>
        private static readonly Dictionary<Type, Func<IElledorPropertiesHelper, IElledorPropertyObject[]>> rangeProperties =
            new Dictionary<Type, Func<IElledorPropertiesHelper, IElledorPropertyObject[]>>
        {
            { typeof(char), helper => new[] { helper.RangeCharFromDialogInfo(), helper.RangeCharToDialogInfo() } },
            { typeof(DateTime), helper => new[] { helper.RangeDateFromDialogInfo(), helper.RangeDateToDialogInfo() } },
            { typeof(decimal), helper => new[] { helper.RangeDecimalFromDialogInfo(), helper.RangeDecimalToDialogInfo() } },
            { typeof(double), helper => new[] { helper.RangeDoubleFromDialogInfo(), helper.RangeDoubleToDialogInfo() } },
            { typeof(Guid), helper => new[] { helper.RangeGuidFromDialogInfo(), helper.RangeGuidToDialogInfo() } },
            { typeof(long), helper => new[] { helper.RangeLongFromDialogInfo(), helper.RangeLongToDialogInfo() } },
            { typeof(string), helper => new[] { helper.RangeStringFromDialogInfo(), helper.RangeStringToDialogInfo() } },
            { typeof(TimeSpan), helper => new[] { helper.RangeTimeFromDialogInfo(), helper.RangeTimeToDialogInfo() } }
        };
        #endregion

        #region Properties
        public ElledorComponentId ComponentId
        {
            get
            {
                return ElledorPropertyGridObjectHelper.GetComponentId(this);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the rows of the item in the property grid: its key (From and To for a range) and its label.
        /// </summary>
        public Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level)
        {
            var helper = propertyGrid.PropertiesHelper;
            var keys = this is ElledorExpressionRangeDialogInfoItem
                ? new[] { helper.RangeExpressionFromDialogInfo(), helper.RangeExpressionToDialogInfo() }
                : (this.IsRange ? rangeProperties : keyProperties)[this.KeyType](helper);

            return new Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]>
            {
                { ElledorPropertyCategories.Data, keys.Concat(new[] { helper.DialogInfoValue() }).ToArray() }
            };
        }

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
