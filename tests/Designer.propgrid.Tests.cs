using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.Design.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.PropertyGrid.PropertiesObject;
using Stimulsoft.Report.RT.PropertyGrid;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the designer's property grid (Stimulsoft.Report.Design.RT.PropertyGrid) through its code that creates no
    /// WinRT object: the property objects listed for a kind of component, the properties shared by several selected
    /// components, the parsing of an edited number and the write-back to every selected component.
    /// </summary>
    public class PropertyGridTests
    {
        #region Test types
        /// <summary>
        /// The grid as the property objects see it, without its control.
        /// </summary>
        private sealed class TestPropertyGrid : IElledorPropertyGrid
        {
            public IElledorDesignerBase DesignerControl
            {
                get
                {
                    return null;
                }
            }

            public IElledorPropertiesHelper PropertiesHelper { get; } = new ElledorPropertiesHelper();

            public void OnChangeValue()
            {
            }

            public void UpdateReport(bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool updateSelection)
            {
            }
        }
        #endregion

        [Fact]
        public void TextListsItsTextFirstAndItsPropertiesByCategoryOncePerKind()
        {
            var grid = new TestPropertyGrid();
            var table = ElledorPropertyGridHelper.GetTableProperties(grid, new ElledorText());

            Assert.Equal(
                new[] { ElledorPropertyCategories.Text, ElledorPropertyCategories.TextAdditional, ElledorPropertyCategories.Position, ElledorPropertyCategories.Appearance, ElledorPropertyCategories.Behavior, ElledorPropertyCategories.Design },
                table.Keys);
            Assert.IsType<ElledorTextPropertyObject>(Assert.Single(table[ElledorPropertyCategories.Text]));
            Assert.Equal(
                new[] { ElledorPropertyObjectId.Enabled, ElledorPropertyObjectId.CanGrow, ElledorPropertyObjectId.CanShrink, ElledorPropertyObjectId.GrowToHeight, ElledorPropertyObjectId.ShiftMode, ElledorPropertyObjectId.Interaction, ElledorPropertyObjectId.Editable, ElledorPropertyObjectId.AutoWidth },
                table[ElledorPropertyCategories.Behavior].Select(p => p.ObjectId));
            Assert.All(table[ElledorPropertyCategories.Position], p => Assert.IsType<ElledorDoublePropertyObject>(p));

            // Another text is shown with the same property objects; a page lists its own.
            Assert.Same(table, ElledorPropertyGridHelper.GetTableProperties(grid, new ElledorText()));
            Assert.DoesNotContain(ElledorPropertyCategories.Position, ElledorPropertyGridHelper.GetTableProperties(grid, new ElledorPage(null)).Keys);
        }

        [Fact]
        public void SeveralSelectedComponentsShowOnlyThePropertiesAllOfThemList()
        {
            var grid = new TestPropertyGrid();
            var tables = new ElledorComponent[] { new ElledorText(), new ElledorCheckBox(), new ElledorPage(null) }
                .Select(comp => ElledorPropertyGridHelper.GetTableProperties(grid, comp))
                .ToArray();

            var shared = ElledorPropertyGridHelper.GetShared(tables, (a, b) => a.ObjectId == b.ObjectId);

            // Editable is listed by the text and the check box but not by the page (the third object), nor are the
            // conditions, Locked and Linked; the position and the text by the text only.
            Assert.Equal(new[] { ElledorPropertyCategories.Appearance, ElledorPropertyCategories.Behavior, ElledorPropertyCategories.Design }, shared.Keys);
            Assert.Equal(new[] { ElledorPropertyObjectId.Brush, ElledorPropertyObjectId.Border, ElledorPropertyObjectId.ComponentStyle }, shared[ElledorPropertyCategories.Appearance].Select(p => p.ObjectId));
            Assert.Equal(new[] { ElledorPropertyObjectId.Enabled }, shared[ElledorPropertyCategories.Behavior].Select(p => p.ObjectId));
            Assert.Equal(new[] { ElledorPropertyObjectId.Name, ElledorPropertyObjectId.Alias, ElledorPropertyObjectId.Restrictions }, shared[ElledorPropertyCategories.Design].Select(p => p.ObjectId));
        }

        [Fact]
        public void DataBandListsItsDataSourceFiltersAndSortAndPageItsPageSetup()
        {
            var grid = new TestPropertyGrid();
            var band = ElledorPropertyGridHelper.GetTableProperties(grid, new ElledorDataBand());
            var page = ElledorPropertyGridHelper.GetTableProperties(grid, new ElledorPage(null));

            var data = band[ElledorPropertyCategories.Data];
            Assert.Single(data.OfType<ElledorDataSourcePropertyObject>());
            Assert.Single(data.OfType<ElledorFiltersPropertyObject>());
            Assert.Single(data.OfType<ElledorSortPropertyObject>());
            Assert.Single(page[ElledorPropertyCategories.Page].OfType<ElledorPageSetupPropertyObject>());
        }

        [Fact]
        public void ParseValueHelperReportsTheValueThatDoesNotParse()
        {
            string errorMessage = null;
            double step;
            ElledorParseValueHelper.CheckDoubleValue("-3", "Step", out step, ref errorMessage);
            Assert.Equal(-3d, step);
            Assert.Null(errorMessage);

            float angle;
            ElledorParseValueHelper.CheckFloatValue("4x", "Angle", out angle, ref errorMessage);
            Assert.Equal(0f, angle);
            Assert.Equal("The property value 'Angle' is not correct", errorMessage);

            // A later value that parses keeps the message of the first one that did not.
            float size;
            ElledorParseValueHelper.CheckFloatValue("7", "Size", out size, ref errorMessage);
            Assert.Equal(7f, size);
            Assert.Equal("The property value 'Angle' is not correct", errorMessage);
        }

        [Fact]
        public void EditedValueIsWrittenToEverySelectedComponent()
        {
            var first = new ElledorText { Width = 10 };
            var second = new ElledorCheckBox { Width = 20 };
            var objs = new object[] { first, second };

            ElledorPropertyGridHelper.SetPropertyValue(objs, "Width", 35d);
            ElledorPropertyGridHelper.SetPropertyValue(objs, "Enabled", false);

            Assert.All(new ElledorComponent[] { first, second }, comp =>
            {
                Assert.Equal(35d, comp.Width);
                Assert.False(comp.Enabled);
            });
        }
    }
}
