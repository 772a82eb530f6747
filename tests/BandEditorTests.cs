/*
 * The tests call ElledorBandPage's static helpers directly. GetSort turns a sort column into a
 * string array: the direction first, then the column's parts. FillFilters takes SaveItemHelper
 * rows that stand for the editor's filter rows and rebuilds a band's filter collection from them.
 * ValueFilter builds one such row for a column-value filter, so a test gives only the column,
 * condition, data type and values.
 */
using System.Collections.Generic;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Editors.DataBand;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the designer's band editor (ElledorBandPage) through its code that creates no WinRT object: the sort
    /// and the filters that its OK writes back into the band.
    /// </summary>
    public class BandEditorTests
    {
        #region Helpers
        /// <summary>
        /// The condition and data type indices are the enum values cast to int, so the row relies
        /// on the combo boxes listing the enums in their declared order. Both the text boxes and
        /// the date pickers get the same two values, so the row reads alike whatever the data type.
        /// Item index 0 marks a value filter.
        /// </summary>
        private static ElledorBandPage.SaveItemHelper ValueFilter(string column, ElledorFilterCondition condition, ElledorFilterDataType dataType,
            string value1, string value2)
        {
            return new ElledorBandPage.SaveItemHelper
            {
                ComboBoxItemSelectedIndex = 0,
                ComboBoxConditionSelectedIndex = (int)condition,
                ComboBoxDataTypeSelectedIndex = (int)dataType,
                ComboBoxBooleanVisibility = Windows.UI.Xaml.Visibility.Collapsed,
                TextBoxColumnRunText = column,
                TbValue1Text = value1,
                TbValue2Text = value2,
                DtpValue1Text = value1,
                DtpValue2Text = value2,
                TbExpressionText = string.Empty
            };
        }
        #endregion

        [Fact]
        public void BandEditorSortSplitsAColumnPathAndKeepsAnExpressionWhole()
        {
            var band = new ElledorDataBand();

            // With false the direction is "DESC", and a plain column path is split at its dots:
            // "Products.Name" gives DESC, Products, Name.
            Assert.Equal(new[] { "DESC", "Products", "Name" }, ElledorBandPage.GetSort(band, "Products.Name", false));
            // A path in braces is an expression, so it stays one element, braces included. With
            // true the direction is "ASC".
            Assert.Equal(new[] { "ASC", "{Products.Price * 2}" }, ElledorBandPage.GetSort(band, "{Products.Price * 2}", true));
        }

        [Fact]
        public void FiltersEditor_WritesTheEditedFiltersBackInPlaceOfTheOldOnes()
        {
            // The collection starts with one default filter. The count of 3 checked after
            // FillFilters shows that this filter is dropped and not kept beside the new ones.
            var filters = new ElledorFiltersCollection { new ElledorFilter() };
            // The third row uses item index 1 with the NoFilter column text, which makes it an
            // expression filter. Its text is stored wrapped in braces and its column is left
            // empty, as the last two asserts check.
            var items = new List<ElledorBandPage.SaveItemHelper>
            {
                ValueFilter("Products.Name", ElledorFilterCondition.Containing, ElledorFilterDataType.String, "tea", string.Empty),
                ValueFilter("Orders.Date", ElledorFilterCondition.Between, ElledorFilterDataType.DateTime, "1/1/2026", "12/31/2026"),
                new ElledorBandPage.SaveItemHelper
                {
                    ComboBoxItemSelectedIndex = 1,
                    TbExpressionText = "Products.Price > 10",
                    TextBoxColumnRunText = ElledorFiltersPage.NoFilter(),
                    ComboBoxBooleanVisibility = Windows.UI.Xaml.Visibility.Collapsed
                }
            };

            ElledorBandPage.FillFilters(filters, items);

            Assert.Equal(3, filters.Count);
            Assert.Equal(ElledorFilterCondition.Containing, filters[0].Condition);
            Assert.Equal("Products.Name", filters[0].Column);
            Assert.Equal("tea", filters[0].Value1);
            Assert.Equal(ElledorFilterCondition.Between, filters[1].Condition);
            Assert.Equal(ElledorFilterDataType.DateTime, filters[1].DataType);
            // Value2 comes back as the entered text, so a date filter's ends are kept as strings
            // and not parsed here.
            Assert.Equal("12/31/2026", filters[1].Value2);
            Assert.Equal(ElledorFilterItem.Expression, filters[2].Item);
            Assert.Equal("{Products.Price > 10}", filters[2].Expression.Value);
            Assert.Equal(string.Empty, filters[2].Column);
        }
    }
}
