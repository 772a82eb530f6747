using System;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT
{
    /// <summary>
    /// Turns the conditions and data types of filters into the localized texts that the filter and condition editors list,
    /// and back: from such a text or from the index of the text in the full list.
    /// </summary>
    internal static class ElledorFilterHelper
    {
        #region Methods
        /// <summary>
        /// Returns the localized text of a condition.
        /// </summary>
        public static string ConvertConditionToString(ElledorFilterCondition condition)
        {
            // The resource key is "ElledorFilterCondition" plus the member's name, so renaming a
            // member changes which text is found.
            return ElledorLocalization.Get("PropertyEnum", "ElledorFilterCondition" + condition);
        }

        /// <summary>
        /// Returns the localized text of a data type.
        /// </summary>
        public static string ConvertDataTypeToString(ElledorFilterDataType dataType)
        {
            return ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataType" + dataType);
        }

        /// <summary>
        /// Returns the condition whose localized text is given; EqualTo for an unknown text.
        /// </summary>
        public static ElledorFilterCondition ConvertStringToCondition(string text)
        {
            foreach (ElledorFilterCondition condition in Enum.GetValues(typeof(ElledorFilterCondition)))
            {
                // Texts are compared exactly; if two conditions share a text, the first in enum
                // order wins.
                if (ConvertConditionToString(condition) == text) return condition;
            }
            return ElledorFilterCondition.EqualTo;
        }

        /// <summary>
        /// Returns the condition at the index of the full list of conditions (EqualTo, NotEqualTo, Between, NotBetween,
        /// GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo, Containing, NotContaining, BeginningWith,
        /// EndingWith); EqualTo for an index out of it.
        /// </summary>
        public static ElledorFilterCondition ConvertStringToCondition(int index)
        {
            // The index is taken as the enum's value, so it matches the list position only while
            // the members keep the values 0, 1, 2 in that order; for example -1 gives EqualTo.
            return Enum.IsDefined(typeof(ElledorFilterCondition), index) ? (ElledorFilterCondition)index : ElledorFilterCondition.EqualTo;
        }

        /// <summary>
        /// Returns the data type whose localized text is given; String for an unknown text.
        /// </summary>
        public static ElledorFilterDataType ConvertStringToDataType(string text)
        {
            foreach (ElledorFilterDataType dataType in Enum.GetValues(typeof(ElledorFilterDataType)))
            {
                // As with conditions, the match is exact and the first data type in enum order
                // wins.
                if (ConvertDataTypeToString(dataType) == text) return dataType;
            }
            return ElledorFilterDataType.String;
        }

        /// <summary>
        /// Returns the data type at the index of the list String, Numeric, DateTime, Boolean, Expression; String for an index out of it.
        /// </summary>
        public static ElledorFilterDataType ConvertStringToDataType(int index)
        {
            // As with conditions, the index is the enum's value, so -1 gives String.
            return Enum.IsDefined(typeof(ElledorFilterDataType), index) ? (ElledorFilterDataType)index : ElledorFilterDataType.String;
        }
        #endregion
    }
}
