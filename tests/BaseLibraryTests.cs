using System;
using System.Drawing.Printing;
using System.Linq;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.RT.Helpers;
using Windows.Graphics.Printing;
using Xunit;
using Color = Windows.UI.Color;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the base library (Stimulsoft.Base.RT) through the code that creates no WinRT object.
    /// </summary>
    public class BaseLibraryTests
    {
        #region Test types
        [Flags]
        public enum TestSides
        {
            None = 0,
            Left = 1,
            Right = 2,
            Top = 4
        }

        public enum TestKind
        {
            First,
            Second
        }

        public class TestBase
        {
            public string baseField;

            public int BaseValue { get; set; }

            public int Sum(int a)
            {
                return a;
            }

            public int Sum(int a, int b)
            {
                return a + b;
            }
        }

        public class TestDerived : TestBase
        {
            public int derivedField;

            public string Name { get; set; }
        }
        #endregion

        #region Colors
        [Fact]
        public void Colors_NamedColorsLightDarkAndArgb()
        {
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), ElledorColors.Red);
            Assert.Equal(Color.FromArgb(0, 255, 255, 255), ElledorColors.NameToColor["Transparent"]);
            Assert.Equal("Red", ElledorColors.ColorToName[Color.FromArgb(255, 255, 0, 0)]);
            Assert.True(ElledorColorHelper.IsNamedColor("AliceBlue"));
            Assert.True(ElledorColorHelper.IsNamedColor(Color.FromArgb(255, 0, 0, 255)));
            Assert.False(ElledorColorHelper.IsNamedColor(Color.FromArgb(255, 1, 2, 3)));

            // Light keeps the alpha and stops at 255; Dark stops at 0 and gives an opaque color.
            Assert.Equal(Color.FromArgb(128, 110, 255, 20), ElledorColorHelper.Light(Color.FromArgb(128, 100, 250, 10), 10));
            Assert.Equal(Color.FromArgb(255, 0, 90, 190), ElledorColorHelper.Dark(Color.FromArgb(128, 5, 100, 200), 10));

            Color color = ElledorColorHelper.FromArgb(unchecked((int)0x80102030));
            Assert.Equal(Color.FromArgb(0x80, 0x10, 0x20, 0x30), color);
            Assert.Equal(0x80102030u, color.ToArgb());
            Assert.Equal("#102030", color.ToHtml());
            Assert.Equal(Color.FromArgb(7, 0x10, 0x20, 0x30), ElledorColorHelper.FromArgb(7, color));
        }
        #endregion

        #region Brushes
        [Fact]
        public void Brushes_EqualWhenKindAndValuesMatch()
        {
            Color red = Color.FromArgb(255, 255, 0, 0);
            Color blue = Color.FromArgb(255, 0, 0, 255);

            Assert.Equal(new ElledorSolidBrush(red), new ElledorSolidBrush(red));
            Assert.NotEqual(new ElledorSolidBrush(red), new ElledorSolidBrush(blue));
            Assert.False(new ElledorSolidBrush(red).Equals(new ElledorGlassBrush(red, true, 0.2f)));

            var hatch = new ElledorHatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, red, blue);
            Assert.Equal(hatch, new ElledorHatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, red, blue));
            Assert.NotEqual(hatch, new ElledorHatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, blue, red));
            Assert.NotEqual(hatch, new ElledorHatchBrush(System.Drawing.Drawing2D.HatchStyle.Vertical, red, blue));

            Assert.Equal(new ElledorGradientBrush(red, blue, 90), new ElledorGradientBrush(red, blue, 90));
            Assert.NotEqual(new ElledorGradientBrush(red, blue, 90), new ElledorGradientBrush(red, blue, 45));

            Assert.Equal(new ElledorGlassBrush(red, true, 0.5f), new ElledorGlassBrush(red, true, 0.5f));
            Assert.NotEqual(new ElledorGlassBrush(red, true, 0.5f), new ElledorGlassBrush(red, false, 0.5f));

            Assert.Equal(new ElledorEmptyBrush(), new ElledorEmptyBrush());
        }

        [Fact]
        public void GlassBrush_BlendOnlyBetweenZeroAndOne()
        {
            var brush = new ElledorGlassBrush(Color.FromArgb(255, 192, 192, 192), true, 0.2f);

            brush.Blend = 1f;
            Assert.Equal(1f, brush.Blend);
            Assert.Throws<ArgumentOutOfRangeException>(() => brush.Blend = 1.5f);
            Assert.Throws<ArgumentOutOfRangeException>(() => brush.Blend = -0.1f);
            Assert.Equal(1f, brush.Blend);
        }
        #endregion

        #region Rounding
        [Fact]
        public void RoundHelper_RoundsUpOnlyAboveTheThreshold()
        {
            Assert.Equal(2f, ElledorRoundHelper.RoundF(2.5f));
            Assert.Equal(3f, ElledorRoundHelper.RoundF(2.6f));
            Assert.Equal(2d, ElledorRoundHelper.RoundD(2.5019));
            Assert.Equal(3d, ElledorRoundHelper.RoundD(2.502));
            Assert.Equal(1d, ElledorRoundHelper.RoundD_Min1(0.3));
            Assert.Equal(4d, ElledorRoundHelper.RoundD_Min1(3.7));
        }
        #endregion

        #region OLE dates
        [Fact]
        public void DateTime_OleAutomationDates()
        {
            Assert.Equal(0.5d, ElledorDateTime.ToOADate(new DateTime(1, 1, 1, 12, 0, 0)));
            Assert.Equal(new DateTime(1900, 1, 1, 12, 0, 0), ElledorDateTime.FromOADate(2.5));
            Assert.Equal(new DateTime(1899, 12, 29, 6, 0, 0), ElledorDateTime.FromOADate(-1.25));

            var date = new DateTime(2014, 5, 17, 8, 30, 0);
            Assert.Equal(date.ToOADate(), ElledorDateTime.ToOADate(date));

            Assert.Throws<ArgumentException>(() => ElledorDateTime.FromOADate(3000000));
        }
        #endregion

        #region Paper sizes
        [Fact]
        public void PaperSizes_ListAllStandardSizes()
        {
            var sizes = PaperSize.PaperSizes;

            Assert.Equal(83, sizes.Count);
            Assert.Same(sizes, PaperSize.PaperSizes);

            PaperSize a4 = sizes.Single(s => s.MediaSize == PrintMediaSize.IsoA4);
            Assert.Equal(PaperKind.A4, a4.Kind);
            Assert.Equal(827d, a4.Width);
            Assert.Equal(1169d, a4.Height);
            Assert.Equal("A4", a4.ToString());
        }

        [Fact]
        public void PaperSizes_PrintMediaSizeExactRotatedOrA4()
        {
            PrintOrientation orientation = PrintOrientation.Portrait;
            Assert.Equal(PrintMediaSize.NorthAmericaLegal, PaperSize.GetPrintMediaSize(new RectangleD(0, 0, 850, 1400), ref orientation));
            Assert.Equal(PrintOrientation.Portrait, orientation);

            Assert.Equal(PrintMediaSize.IsoA2, PaperSize.GetPrintMediaSize(new RectangleD(0, 0, 2339, 1654), ref orientation));
            Assert.Equal(PrintOrientation.Landscape, orientation);

            orientation = PrintOrientation.Portrait;
            Assert.Equal(PrintMediaSize.IsoA4, PaperSize.GetPrintMediaSize(new RectangleD(0, 0, 100, 200), ref orientation));
            Assert.Equal(PrintOrientation.Portrait, orientation);
        }
        #endregion

        #region Enum names
        [Fact]
        public void EnumConverter_ConvertFromNamesAndFlagLists()
        {
            Assert.Equal(TestKind.Second, new ElledorEnumConverter(typeof(TestKind)).ConvertFrom("second"));

            var converter = new ElledorEnumConverter(typeof(TestSides));
            Assert.Equal(TestSides.Left | TestSides.Top, converter.ConvertFrom("Left, top"));

            Exception error = Assert.Throws<Exception>(() => converter.ConvertFrom("Left, Bottom"));
            Assert.Equal("ConvertInvalidPrimitive", error.Message);
        }

        [Fact]
        public void EnumConverter_ConvertToLocalizedNames()
        {
            var sides = new ElledorEnumConverter(typeof(TestSides));
            Assert.Equal("Left, Right", sides.ConvertTo(TestSides.Left | TestSides.Right));

            ElledorLocalization.Add("PropertyEnum", "TestKindFirst", "Erste");
            var kind = new ElledorEnumConverter(typeof(TestKind));
            Assert.Equal("Erste", kind.ConvertTo(TestKind.First));
            Assert.Equal("Second", kind.ConvertTo(TestKind.Second));

            Exception error = Assert.Throws<Exception>(() => kind.ConvertTo((TestKind)7));
            Assert.Equal("EnumConverterInvalidValue", error.Message);
        }
        #endregion

        #region Extensions
        [Fact]
        public void StringExtensions_SplitAndInvariantCulture()
        {
            Assert.Equal(new[] { "abc", "def" }, "abcdefg".SplitBy(3));
            Assert.Empty("".SplitBy(3));

            Assert.True("Report1.mrt".StartsWithInvariantCulture("Report"));
            Assert.True("Report1.mrt".EndsWithInvariantCulture(".mrt"));
            Assert.False("Report1.mrt".EndsWithInvariantCulture(".MRT"));
            Assert.Equal(2, "Hello".IndexOfInvariantCulture("l"));
            Assert.Equal(3, "Hello".IndexOfInvariantCulture("l", 3));
            Assert.Equal(3, "Hello".LastIndexOfInvariantCulture("l"));
            Assert.Equal("title", "TITLE".ToLowerInvariantCulture());
            Assert.Equal("TITLE", "title".ToUpperInvariantCulture());
        }

        [Fact]
        public void TypeExtensions_SearchBaseTypesAndTypeCodes()
        {
            Type type = typeof(TestDerived);

            Assert.Equal(typeof(TestBase), Extensions.GetProperty(type, "BaseValue").DeclaringType);
            Assert.Null(Extensions.GetProperty(type, "Missing"));
            Assert.Equal(typeof(TestBase), Extensions.GetField(type, "baseField").DeclaringType);
            Assert.Equal(2, Extensions.GetMethod(type, "Sum", typeof(int), typeof(int)).GetParameters().Length);
            Assert.Equal(new[] { "BaseValue", "Name" }, Extensions.GetProperties(type).Select(p => p.Name).OrderBy(n => n));
            Assert.Contains(Extensions.GetFields(type), f => f.Name == "derivedField");
            Assert.Contains(Extensions.GetFields(type), f => f.Name == "baseField");

            Assert.Equal(typeof(int), TypeCode.Int32.ToType());
            Assert.Equal(typeof(object), TypeCode.DBNull.ToType());
        }
        #endregion
    }
}
