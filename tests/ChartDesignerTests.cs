/*
 * The tests cover two parts of the designer. The first is the list of series kinds, grouped by
 * category, that a new series is picked from. The second is the style sheet, written to a string
 * and read back into another collection. The last test shows that a sheet which fails to load
 * throws and leaves the target collection as it was.
 */
using System.Linq;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.Styles;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the designer's chart editors and styles (Stimulsoft.Report.Design.RT.Chart, .Styles) through their code
    /// that creates no WinRT object: the list of series kinds that a series is added from, and the style sheet that the
    /// style designer opens and saves.
    /// </summary>
    public class ChartDesignerTests
    {
        [Fact]
        public void SeriesListGroupsEveryKindByCategoryInOrder()
        {
            // Each group's key is a category name. The groups come back in a fixed order, and the
            // kinds keep their order inside each group.
            var groups = ElledorSeriesData.GetGroupsByCategory();

            Assert.Equal(
                new[] { "ClusteredColumn", "Line", "Area", "Range", "ClusteredBar", "Scatter", "Pie", "Radar", "Funnel", "Financial", "Others" },
                groups.Select(group => group.Key));
            Assert.Equal(
                new[] { typeof(ElledorClusteredColumnSeries), typeof(ElledorStackedColumnSeries), typeof(ElledorFullStackedColumnSeries) },
                groups[0].Select(item => item.Type));
            // SteppedLine is the last of the Line group.
            Assert.Equal("SteppedLine", groups[1].Last().Title);
            // There are 38 kinds over all the groups, so adding or removing a series kind changes
            // this count.
            Assert.Equal(38, groups.Sum(group => group.Count));
        }

        [Fact]
        public void StylesSheetWritesAndReadsBackTheStylesAndTheirConditions()
        {
            var styles = new ElledorStylesCollection();
            // AllowUseFont is set to false, a value that is not the default, so the reload can be
            // seen to carry it.
            var style = new ElledorStyle("Header", new ElledorSolidBrush(ElledorColors.Red)) { AllowUseFont = false };
            // The fifth operation, BeginningWith, is the one that reads back as
            // OperationComponentName. After the round trip only the fields that the Placement and
            // ComponentName flags name are checked: the placement, the nesting level 2 and the
            // name "Title".
            style.Conditions.Add(new ElledorStyleCondition(
                ElledorStyleConditionType.Placement | ElledorStyleConditionType.ComponentName,
                ElledorStyleConditionOperation.NotEqualTo, ElledorStyleConditionOperation.EqualTo, ElledorStyleConditionOperation.EqualTo,
                ElledorStyleConditionOperation.EqualTo, ElledorStyleConditionOperation.BeginningWith,
                ElledorStyleComponentPlacement.HeaderBand | ElledorStyleComponentPlacement.DataBand, 2,
                ElledorStyleComponentType.Text, ElledorStyleLocation.TopLeft, "Title"));
            styles.Add(style);
            // One chart style and one dialog style are added next to the plain style, so the
            // reload must keep each style's type and its own properties.
            styles.Add(new ElledorChartStyle { Name = "Chart", StyleColors = new[] { ElledorColors.Green, ElledorColors.Blue } });
            styles.Add(new ElledorDialogStyle { Name = "Dialog", BackColor = ElledorColors.Yellow });
            string text = new ElledorStylesSheet(styles).SaveToString();

            // The target collection starts with a style named "Old". Its absence after the load
            // shows that loading replaces what the collection held.
            var loaded = new ElledorStylesCollection { new ElledorCrossTabStyle { Name = "Old" } };
            new ElledorStylesSheet(loaded).LoadFromString(text);

            Assert.Equal(new[] { "Header", "Chart", "Dialog" }, loaded.Select(s => s.Name));
            // Assert.IsType both checks the type and returns the style as that type, so its
            // properties can be read without a cast.
            var header = Assert.IsType<ElledorStyle>(loaded[0]);
            Assert.Equal(ElledorColors.Red, Assert.IsType<ElledorSolidBrush>(header.Brush).Color);
            Assert.False(header.AllowUseFont);
            var condition = Assert.Single(header.Conditions);
            Assert.Equal(ElledorStyleConditionType.Placement | ElledorStyleConditionType.ComponentName, condition.Type);
            Assert.Equal(ElledorStyleComponentPlacement.HeaderBand | ElledorStyleComponentPlacement.DataBand, condition.Placement);
            Assert.Equal(ElledorStyleConditionOperation.BeginningWith, condition.OperationComponentName);
            Assert.Equal(2, condition.PlacementNestedLevel);
            Assert.Equal("Title", condition.ComponentName);
            Assert.Equal(new[] { ElledorColors.Green, ElledorColors.Blue }, Assert.IsType<ElledorChartStyle>(loaded[1]).StyleColors);
            Assert.Equal(ElledorColors.Yellow, Assert.IsType<ElledorDialogStyle>(loaded[2]).BackColor);
        }

        [Fact]
        public void StylesSheetThatCannotBeReadLeavesTheReportsStylesAsTheyWere()
        {
            var styles = new ElledorStylesCollection { new ElledorCrossTabStyle { Name = "Old" } };
            // Neither Style element can be loaded: the first has no Type attribute and the second
            // names ElledorMissingStyle.
            string text = "<ElledorStyles><Style /><Style Type=\"ElledorMissingStyle\" /></ElledorStyles>";

            // ThrowsAny passes for any exception type, so the test does not fix which exception
            // the loader throws.
            Assert.ThrowsAny<System.Exception>(() => new ElledorStylesSheet(styles).LoadFromString(text));

            // The "Old" style is still there, so a load that fails does not clear the collection
            // first.
            Assert.Equal(new[] { "Old" }, styles.Select(s => s.Name));
        }
    }
}
