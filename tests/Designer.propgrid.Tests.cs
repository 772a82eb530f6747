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
    /// WinRT object: the property objects listed for a kind of component and the parsing of an edited number.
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
        public void TextListsItsTextFirstAndOffersItsStyle()
        {
            var table = new ElledorText().GetProperties(new TestPropertyGrid(), ElledorLevel.Professional);

            Assert.Equal(ElledorPropertyCategories.Text, table.Keys.First());
            Assert.IsType<ElledorTextPropertyObject>(Assert.Single(table[ElledorPropertyCategories.Text]));
            Assert.Single(table[ElledorPropertyCategories.Appearance].OfType<ElledorComponentStylePropertyObject>());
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
    }
}
