using System;
using System.Linq;
using System.Xml.Linq;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Controls.ColorPicker;
using Xunit;
using Color = Windows.UI.Color;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the controls library (Stimulsoft.Controls.RT) through the code that creates no WinRT object:
    /// the computations of the color picker and the default styles.
    /// </summary>
    public class ControlsTests
    {
        #region Helpers
        private static Color Rgb(byte r, byte g, byte b)
        {
            return Color.FromArgb(255, r, g, b);
        }

        /// <summary>
        /// Compares each channel within the tolerance. The message shows both colours as A,R,G,B.
        /// </summary>
        private static void AssertColor(Color expected, Color actual, int tolerance = 0)
        {
            Assert.True(Math.Abs(expected.A - actual.A) <= tolerance &&
                        Math.Abs(expected.R - actual.R) <= tolerance &&
                        Math.Abs(expected.G - actual.G) <= tolerance &&
                        Math.Abs(expected.B - actual.B) <= tolerance,
                $"expected {expected.A},{expected.R},{expected.G},{expected.B} but was {actual.A},{actual.R},{actual.G},{actual.B}");
        }

        /// <summary>
        /// Paths are relative to 002_Source in the repository. The default file holds the controls'
        /// default styles.
        /// </summary>
        private static XDocument LoadGenericXaml(string file = "Themes/Generic.xaml")
        {
            return XDocument.Load(RepositoryFiles.GetPath("002_Source/" + file));
        }
        #endregion

        #region Color picker
        [Fact]
        public void ColorPicker_ConvertsBetweenHsvAndRgb()
        {
            AssertColor(Rgb(255, 0, 0), ElledorColorPickerHelper.Hsv2Rgb(0, 1, 1));
            AssertColor(Rgb(255, 255, 0), ElledorColorPickerHelper.Hsv2Rgb(60, 1, 1));
            AssertColor(Rgb(0, 255, 0), ElledorColorPickerHelper.Hsv2Rgb(120, 1, 1));
            AssertColor(Rgb(0, 0, 255), ElledorColorPickerHelper.Hsv2Rgb(240, 1, 1));
            // Zero saturation gives a gray whatever the hue. V 0.5 gives 127, since 127.5 is
            // rounded down.
            AssertColor(Rgb(127, 127, 127), ElledorColorPickerHelper.Hsv2Rgb(200, 0, 0.5));
            // Zero value gives black whatever the hue and saturation.
            AssertColor(Rgb(0, 0, 0), ElledorColorPickerHelper.Hsv2Rgb(300, 1, 0));

            // A gray has no hue or saturation, and both come back as 0.
            Assert.Equal(0, ElledorColorPickerHelper.GetHue(Rgb(128, 128, 128)));
            Assert.Equal(0, ElledorColorPickerHelper.GetHsvS(Rgb(128, 128, 128)));
            // Black also gives saturation 0, although its largest channel is 0.
            Assert.Equal(0, ElledorColorPickerHelper.GetHsvS(Rgb(0, 0, 0)));
            Assert.Equal(120, ElledorColorPickerHelper.GetHue(Rgb(0, 255, 0)), 6);
            Assert.Equal(300, ElledorColorPickerHelper.GetHue(Rgb(255, 0, 255)), 6);
            // S = (max - min) / max = (200 - 100) / 200 = 0.5, and V = max / 255.
            Assert.Equal(0.5, ElledorColorPickerHelper.GetHsvS(Rgb(200, 100, 100)), 6);
            Assert.Equal(200 / 255.0, ElledorColorPickerHelper.GetHsvV(Rgb(200, 100, 100)), 6);

            // A color goes to HSV and back to itself, but for the rounding down of the conversion.
            foreach (var color in new[] { Rgb(91, 155, 213), Rgb(237, 125, 49), Rgb(10, 200, 90), Rgb(250, 250, 5), Rgb(66, 0, 130) })
            {
                var back = ElledorColorPickerHelper.Hsv2Rgb(
                    ElledorColorPickerHelper.GetHue(color), ElledorColorPickerHelper.GetHsvS(color), ElledorColorPickerHelper.GetHsvV(color));
                // A tolerance of 1 allows for the rounding down on the way back.
                AssertColor(color, back, 1);
            }
        }
        #endregion

        #region Default styles
        /// <summary>
        /// These are the x: namespace, the local: prefix of the library's controls, and the default
        /// namespace of the styles.
        /// </summary>
        private static readonly XNamespace XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly XNamespace LocalNs = "using:Stimulsoft.Controls.RT.Controls";
        private static readonly XNamespace PresentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        /// <summary>
        /// Presentation element names are looked up in these CLR namespaces in order, and the first
        /// that holds the type wins.
        /// </summary>
        private static readonly string[] PresentationClrNamespaces =
        {
            "Windows.UI.Xaml.Controls", "Windows.UI.Xaml.Controls.Primitives", "Windows.UI.Xaml.Shapes",
            "Windows.UI.Xaml.Media", "Windows.UI.Xaml"
        };

        /// <summary>
        /// Returns the type of a XAML element of the default styles: a control of the library or a Windows.UI.Xaml type.
        /// </summary>
        private static Type ResolveXamlType(XName name)
        {
            // GetType with throwOnError true fails the test on a local element that is not a type
            // of the controls assembly.
            if (name.Namespace == LocalNs)
                return typeof(ElledorSettings).Assembly.GetType("Stimulsoft.Controls.RT.Controls." + name.LocalName, true);

            var xamlAssembly = typeof(Windows.UI.Xaml.Controls.Button).Assembly;
            var type = PresentationClrNamespaces.Select(ns => xamlAssembly.GetType(ns + "." + name.LocalName)).FirstOrDefault(t => t != null);
            Assert.True(type != null, "unknown XAML type " + name);
            return type;
        }

        private static XElement FindPart(XElement style, string name)
        {
            // SingleOrDefault throws if a part name occurs twice in one style, rather than picking
            // one of the two.
            return style.Descendants().SingleOrDefault(e => (string)e.Attribute(XamlNs + "Name") == name);
        }

        /// <summary>
        /// Asserts that the style of a control holds a part of the name, of the type the control takes.
        /// </summary>
        private static void AssertPart(XElement style, string control, string name, Type partType)
        {
            var part = FindPart(style, name);
            Assert.True(part != null, $"{control} has no part {name}");
            // IsAssignableFrom lets the element be a subclass of the type the control takes.
            Assert.True(partType.IsAssignableFrom(ResolveXamlType(part.Name)), $"the part {name} of {control} is no {partType.Name}");
        }

        [Fact]
        public void Theme_StylesHoldThePartsTheControlsTake()
        {
            var doc = LoadGenericXaml();
            var styles = doc.Root.Elements(PresentationNs + "Style").ToList();

            // Only the implicit style (no x:Key) of local:type counts. Single fails if there is
            // none or more than one.
            Func<string, XElement> styleOf = type => styles.Single(s => (string)s.Attribute("TargetType") == "local:" + type && s.Attribute(XamlNs + "Key") == null);
            Action<string, string, Type> assertPart = (type, name, partType) => AssertPart(styleOf(type), type, name, partType);

            // The parts the controls take by GetTemplateChild (the controls that declare them with TemplatePart are below).
            assertPart("TabControl", "TabPanelBottom", typeof(TabPanel));
            assertPart("TabControl", "ContentBottom", typeof(Windows.UI.Xaml.Controls.ContentPresenter));
            assertPart("RibbonMainTabControl", "TabPanelBottom", typeof(TabPanel));
            assertPart("RibbonMainTabControl", "ContentBottom", typeof(Windows.UI.Xaml.Controls.ContentPresenter));
            assertPart("TabItem", "TemplateBottomUnselected", typeof(Windows.UI.Xaml.Controls.Grid));
            assertPart("TabItem", "TemplateBottomSelected", typeof(Windows.UI.Xaml.Controls.Grid));
            assertPart("TabItem", "HeaderBottomUnselected", typeof(Windows.UI.Xaml.Controls.ContentControl));
            assertPart("TabItem", "HeaderBottomSelected", typeof(Windows.UI.Xaml.Controls.ContentControl));
            assertPart("ElledorDatePicker", "popupWindow", typeof(Windows.UI.Xaml.Controls.Primitives.Popup));
            assertPart("ElledorDatePicker", "datePickerControl", typeof(ElledorDatePickerControl));
            assertPart("ElledorDatePickerDaysControl", "gridLabels", typeof(Windows.UI.Xaml.Controls.Grid));

            // A TabItem's content is shown by its TabControl, so its template shows only the header.
            Assert.DoesNotContain(styleOf("TabItem").Descendants(), e => e.Name == PresentationNs + "ContentPresenter");

            // The days control names the seven days in the first seven children of gridLabels.
            Assert.Equal(7, FindPart(styleOf("ElledorDatePickerDaysControl"), "gridLabels").Elements(PresentationNs + "TextBlock").Count());

            // Every control that takes its own default style key has a style; ElledorMonthItem takes the day item's.
            foreach (var type in new[] { "ElledorDatePickerMonthControl", "ElledorDatePickerYearControl", "ElledorDayItem", "ElledorYearItem", "ElledorColorPickerControl" })
                Assert.NotNull(styleOf(type));

            // The resources looked up by key are in the theme that ElledorThemesHelper.LoadTheme merges; it gives each brush
            // the colour of the same key in the colour file of every theme and style.
            var keyed = LoadGenericXaml("Theme/StimulsoftControlsTheme.xaml").Root.Elements().Where(e => e.Attribute(XamlNs + "Key") != null).ToDictionary(e => (string)e.Attribute(XamlNs + "Key"));
            // These keys are looked up at run time, so a rename on either side breaks the lookup
            // without a compile error.
            foreach (var key in new[] { "ElledorWindowRTStyle", "Office15ErrorBackground", "Office15ErrorBorderBrush", "ElledorGlobalLabelStyle", "ElledorProgressRingStyle" })
                Assert.True(keyed.ContainsKey(key), "no resource " + key);
            foreach (ElledorWinRTThemes theme in Enum.GetValues(typeof(ElledorWinRTThemes)))
                foreach (ElledorWinRTThemeStyle themeStyle in Enum.GetValues(typeof(ElledorWinRTThemeStyle)))
                    foreach (var color in LoadGenericXaml($"Theme/Office2013/{theme.ToString().Remove(0, 10)}{themeStyle}.xaml").Root.Elements())
                        Assert.Equal("SolidColorBrush", keyed[(string)color.Attribute(XamlNs + "Key")].Name.LocalName);

            // Every part a control declares with TemplatePart is in its style, of the declared type.
            int checkedParts = 0;
            // This scans every type of the controls assembly, so a new TemplatePart is checked
            // without listing it here.
            foreach (var control in typeof(ElledorSettings).Assembly.GetTypes())
            {
                // Attribute data is read without building the attributes. Name and Type must be
                // given as named arguments, or the Single calls below throw.
                var parts = control.GetCustomAttributesData().Where(a => a.AttributeType == typeof(Windows.UI.Xaml.TemplatePartAttribute)).ToList();
                if (parts.Count == 0) continue;

                // ElledorWindow's style is keyed rather than implicit, so it is taken from the
                // theme.
                var style = control == typeof(ElledorWindow) ? keyed["ElledorWindowRTStyle"] : styleOf(control.Name);
                foreach (var part in parts)
                {
                    string name = (string)part.NamedArguments.Single(a => a.MemberName == "Name").TypedValue.Value;
                    var partType = (Type)part.NamedArguments.Single(a => a.MemberName == "Type").TypedValue.Value;
                    AssertPart(style, control.Name, name, partType);
                    checkedParts++;
                }
            }
            // This floor keeps the loop from passing by checking nothing. Lower it only when parts
            // are really removed.
            Assert.True(checkedParts >= 42, "parts checked: " + checkedParts);
        }
        #endregion
    }
}
