using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Conditions;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Editors.DataBand;
using Stimulsoft.Report.Design.RT.Editors.SystemTextEditor;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the designer's component editors (conditions, filters, totals) through their code that creates no WinRT
    /// object: the texts that the editors list and read back, the write-back of the edited filters, the icons of the
    /// icon sets and the text of a total.
    /// </summary>
    public class ConditionsAndFiltersEditorsTests
    {
        #region Helpers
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
        public void FiltersEditor_WritesTheEditedFiltersBackInPlaceOfTheOldOnes()
        {
            var filters = new ElledorFiltersCollection { new ElledorFilter() };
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
            Assert.Equal("12/31/2026", filters[1].Value2);
            Assert.Equal(ElledorFilterItem.Expression, filters[2].Item);
            Assert.Equal("{Products.Price > 10}", filters[2].Expression.Value);
            Assert.Equal(string.Empty, filters[2].Column);
        }

        [Fact]
        public void FilterHelper_ReadsBackEveryConditionAndDataTypeItLists()
        {
            foreach (ElledorFilterCondition condition in Enum.GetValues(typeof(ElledorFilterCondition)))
            {
                Assert.Equal(condition, ElledorFilterHelper.ConvertStringToCondition(ElledorFilterHelper.ConvertConditionToString(condition)));
                Assert.Equal(condition, ElledorFilterHelper.ConvertStringToCondition((int)condition));
            }
            foreach (ElledorFilterDataType dataType in Enum.GetValues(typeof(ElledorFilterDataType)))
            {
                Assert.Equal(dataType, ElledorFilterHelper.ConvertStringToDataType(ElledorFilterHelper.ConvertDataTypeToString(dataType)));
                Assert.Equal(dataType, ElledorFilterHelper.ConvertStringToDataType((int)dataType));
            }

            Assert.Equal(ElledorFilterCondition.EqualTo, ElledorFilterHelper.ConvertStringToCondition("unknown"));
            Assert.Equal(ElledorFilterCondition.EqualTo, ElledorFilterHelper.ConvertStringToCondition(-1));
            Assert.Equal(ElledorFilterDataType.String, ElledorFilterHelper.ConvertStringToDataType(99));
        }

        [Fact]
        public void IconSetCondition_EachSetHasAsManyIconsAsItsNameSays()
        {
            foreach (ElledorIconSet iconSet in Enum.GetValues(typeof(ElledorIconSet)))
            {
                var icons = ElledorIconSetHelper.GetIconSet(iconSet);
                var name = iconSet.ToString();
                if (iconSet == ElledorIconSet.None || iconSet == ElledorIconSet.Custom) Assert.Empty(icons);
                else if (iconSet == ElledorIconSet.Full) Assert.Equal(Enum.GetValues(typeof(ElledorIcon)).Length - 1, icons.Distinct().Count());
                else Assert.Equal(name[name.Length - 1] - '0', icons.Length);
                Assert.DoesNotContain(ElledorIcon.None, icons);
            }

            ElledorIconSetHelper.GetIconSet(ElledorIconSet.Flags3)[0] = ElledorIcon.None;
            Assert.Equal(ElledorIcon.FlagGreen, ElledorIconSetHelper.GetIconSet(ElledorIconSet.Flags3)[0]);
        }

        [Fact]
        public void SummaryPage_ReadsBackTheTotalItWrites()
        {
            var bands = new[] { "DataBand1", "DataBand2" };
            string function, band, expression;

            Assert.True(ElledorSummaryPage.ParseSummaryText(ElledorSummaryPage.BuildSummaryText("Sum", "DataBand2", "Products.Price * 2"),
                bands, out function, out band, out expression));
            Assert.Equal(("Sum", "DataBand2", "Products.Price * 2"), (function, band, expression));

            Assert.Equal("{Count()}", ElledorSummaryPage.BuildSummaryText("Count", string.Empty, string.Empty));
            Assert.True(ElledorSummaryPage.ParseSummaryText("{Avg(Orders.Total)}", bands, out function, out band, out expression));
            Assert.Equal(("Avg", string.Empty, "Orders.Total"), (function, band, expression));

            Assert.False(ElledorSummaryPage.ParseSummaryText("Products.Price", bands, out function, out band, out expression));
        }
    }
}
