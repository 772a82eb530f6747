using Stimulsoft.Report.Design.RT.Helpers;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the designer's property grid (Stimulsoft.Report.Design.RT.PropertyGrid) through its code that creates no
    /// WinRT object: the parsing of an edited number.
    /// </summary>
    public class PropertyGridTests
    {
        [Fact]
        public void ParseValueHelperReportsTheValueThatDoesNotParse()
        {
            string errorMessage = null;
            double step;
            // errorMessage is passed by ref and is set only on a failed parse, so a value that
            // parses leaves it null.
            ElledorParseValueHelper.CheckDoubleValue("-3", "Step", out step, ref errorMessage);
            Assert.Equal(-3d, step);
            Assert.Null(errorMessage);

            float angle;
            ElledorParseValueHelper.CheckFloatValue("4x", "Angle", out angle, ref errorMessage);
            // A value that does not parse gives 0, and the message names the property rather than
            // the text entered.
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
