using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Controls.ColorPicker;
using Stimulsoft.Controls.RT.Controls.Ribbon;
using Stimulsoft.Controls.RT.Helpers;
using Windows.Foundation;
using Xunit;
using Color = Windows.UI.Color;

// The settings tests swap ElledorSettings' static store, which the other parts' code reads too: run the test classes
// one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the controls library (Stimulsoft.Controls.RT) through the code that creates no WinRT object:
    /// the computations of the color and date pickers, the settings, the helpers and the default styles.
    /// </summary>
    public class ControlsTests
    {
        #region Helpers
        private static Color Rgb(byte r, byte g, byte b)
        {
            return Color.FromArgb(255, r, g, b);
        }

        private static void AssertColor(Color expected, Color actual, int tolerance = 0)
        {
            Assert.True(Math.Abs(expected.A - actual.A) <= tolerance &&
                        Math.Abs(expected.R - actual.R) <= tolerance &&
                        Math.Abs(expected.G - actual.G) <= tolerance &&
                        Math.Abs(expected.B - actual.B) <= tolerance,
                $"expected {expected.A},{expected.R},{expected.G},{expected.B} but was {actual.A},{actual.R},{actual.G},{actual.B}");
        }

        /// <summary>
        /// Keeps the settings in a dictionary instead of the application's roaming settings during a test.
        /// </summary>
        private sealed class SettingsStore : IDisposable
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

            public SettingsStore()
            {
                ElledorSettings.Values = this.Values;
            }

            public void Dispose()
            {
                ElledorSettings.Values = null;
            }
        }

        private static XDocument LoadGenericXaml(string file = "Themes/Generic.xaml")
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "002_Source", file);
                if (File.Exists(path)) return XDocument.Load(path);
            }
            throw new FileNotFoundException("002_Source/" + file);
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
            AssertColor(Rgb(127, 127, 127), ElledorColorPickerHelper.Hsv2Rgb(200, 0, 0.5));
            AssertColor(Rgb(0, 0, 0), ElledorColorPickerHelper.Hsv2Rgb(300, 1, 0));

            Assert.Equal(0, ElledorColorPickerHelper.GetHue(Rgb(128, 128, 128)));
            Assert.Equal(0, ElledorColorPickerHelper.GetHsvS(Rgb(128, 128, 128)));
            Assert.Equal(0, ElledorColorPickerHelper.GetHsvS(Rgb(0, 0, 0)));
            Assert.Equal(120, ElledorColorPickerHelper.GetHue(Rgb(0, 255, 0)), 6);
            Assert.Equal(300, ElledorColorPickerHelper.GetHue(Rgb(255, 0, 255)), 6);
            Assert.Equal(0.5, ElledorColorPickerHelper.GetHsvS(Rgb(200, 100, 100)), 6);
            Assert.Equal(200 / 255.0, ElledorColorPickerHelper.GetHsvV(Rgb(200, 100, 100)), 6);

            // A color goes to HSV and back to itself, but for the rounding down of the conversion.
            foreach (var color in new[] { Rgb(91, 155, 213), Rgb(237, 125, 49), Rgb(10, 200, 90), Rgb(250, 250, 5), Rgb(66, 0, 130) })
            {
                var back = ElledorColorPickerHelper.Hsv2Rgb(
                    ElledorColorPickerHelper.GetHue(color), ElledorColorPickerHelper.GetHsvS(color), ElledorColorPickerHelper.GetHsvV(color));
                AssertColor(color, back, 1);
            }
        }

        [Fact]
        public void ColorPalette_ThemeColorsHaveLighterAndDarkerVariants()
        {
            Assert.Equal(10, RibbonColorPalette.ThemeColors.Length);
            Assert.Equal(10, RibbonColorPalette.StandardColors.Length);
            AssertColor(Rgb(0xC0, 0x00, 0x00), RibbonColorPalette.StandardColors[0]);

            // White gets darker by 5, 15, 25, 35 and 50 %.
            var white = RibbonColorPalette.GetVariants(Rgb(255, 255, 255));
            Assert.Equal(new byte[] { 242, 217, 191, 166, 128 }, white.Select(c => c.R).ToArray());
            Assert.All(white, c => Assert.True(c.R == c.G && c.G == c.B && c.A == 255));

            // Black gets lighter by 50, 35, 25, 15 and 5 %.
            var black = RibbonColorPalette.GetVariants(Rgb(0, 0, 0));
            Assert.Equal(new byte[] { 128, 89, 64, 38, 13 }, black.Select(c => c.R).ToArray());

            // An accent gets lighter by 80, 60 and 40 % and darker by 25 and 50 %: the blue 4472C4 as in Office.
            var blue = RibbonColorPalette.GetVariants(Rgb(0x44, 0x72, 0xC4));
            AssertColor(Rgb(0xDA, 0xE3, 0xF3), blue[0], 1);
            AssertColor(Rgb(0xB4, 0xC7, 0xE7), blue[1], 1);
            AssertColor(Rgb(0x8F, 0xAA, 0xDC), blue[2], 1);
            AssertColor(Rgb(0x2F, 0x54, 0x97), blue[3], 1);
            AssertColor(Rgb(0x1F, 0x38, 0x64), blue[4], 1);

            // HSL goes to a color and back.
            double h, s, l;
            RibbonColorPalette.ToHsl(Rgb(0x44, 0x72, 0xC4), out h, out s, out l);
            AssertColor(Rgb(0x44, 0x72, 0xC4), RibbonColorPalette.FromHsl(h, s, l));
        }
        #endregion

        #region Date picker
        [Fact]
        public void DatePicker_ShowsSixWeeksFromMonday()
        {
            // February 2024 starts on a Thursday: Monday 29 January to Sunday 10 March.
            var isChecked = new List<bool>();
            var days = ElledorDatePickerDaysControl.GetDayItems(new DateTime(2024, 2, 15), isChecked);

            Assert.Equal(42, days.Count);
            Assert.Equal(42, isChecked.Count);
            Assert.Equal(new DateTime(2024, 1, 29), days[0].dt);
            Assert.Equal(new DateTime(2024, 3, 10), days[41].dt);
            Assert.Equal(17, isChecked.IndexOf(true));
            Assert.Equal(1, isChecked.Count(c => c));
            Assert.Equal(new DateTime(2024, 2, 15), days[17].dt);
            for (int index = 1; index < days.Count; index++)
                Assert.Equal(days[index - 1].dt.AddDays(1), days[index].dt);
            Assert.All(days.Where((d, i) => i % 7 == 0), d => Assert.Equal(DayOfWeek.Monday, d.dt.DayOfWeek));

            // The days of the other months are dimmed; the text is the day with two digits.
            Assert.Equal("29", days[0].Text);
            Assert.Equal(0.4, days[0].Opacity);
            Assert.Equal("01", days[3].Text);
            Assert.Equal(1, days[3].Opacity);

            // A month starting on a Monday shows no day of the month before; one starting on a Sunday six.
            Assert.Equal(new DateTime(2024, 4, 1), ElledorDatePickerDaysControl.GetDayItems(new DateTime(2024, 4, 30), new List<bool>())[0].dt);
            Assert.Equal(new DateTime(2024, 8, 26), ElledorDatePickerDaysControl.GetDayItems(new DateTime(2024, 9, 1), new List<bool>())[0].dt);
        }

        [Fact]
        public void DatePicker_NamesMonthsAndYears()
        {
            var names = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthGenitiveNames;
            Assert.Equal(names[0], new ElledorDatePickerMonthControl.ElledorMonthItem(0).Month);
            Assert.Equal(names[11], new ElledorDatePickerMonthControl.ElledorMonthItem(11).Month);

            Assert.Equal("0987", new ElledorDatePickerYearControl.ElledorYearItem(987).Year);
            Assert.Equal("2024", new ElledorDatePickerYearControl.ElledorYearItem(2024).Year);
        }
        #endregion

        #region Settings
        [Fact]
        public void Settings_SaveAndLoadByKeyAndType()
        {
            using (var store = new SettingsStore())
            {
                ElledorSettings.Set("Viewer", "Name", "report");
                ElledorSettings.Set("Viewer", "Pin", true);
                ElledorSettings.Set("Viewer", "Zoom", 150);
                ElledorSettings.Set("Viewer", "Scale", 1.5);
                ElledorSettings.Set("Viewer", "Zoom", 200);

                Assert.Equal("report", store.Values["Viewer.Name"]);
                Assert.Equal("report", ElledorSettings.GetStr("Viewer", "Name"));
                Assert.True(ElledorSettings.GetBool("Viewer", "Pin"));
                Assert.Equal(200, ElledorSettings.GetInt("Viewer", "Zoom"));
                Assert.Equal(1.5, ElledorSettings.GetDouble("Viewer", "Scale"));

                // A missing value or a value of another type gives the default.
                Assert.Equal(7, ElledorSettings.GetInt("Viewer", "Missing", 7));
                Assert.Equal(-1, ElledorSettings.GetInt("Viewer", "Name"));
                Assert.Equal("none", ElledorSettings.GetStr("Viewer", "Zoom", "none"));
                Assert.Null(ElledorSettings.Get("Other", "Name"));

                ElledorSettings.ClearKey("Viewer.Zoom");
                Assert.Equal(-1, ElledorSettings.GetInt("Viewer", "Zoom"));
            }
        }

        [Fact]
        public void SettingsInternal_DefaultsAndSavedValues()
        {
            using (var store = new SettingsStore())
            {
                Assert.Equal(ElledorWinRTThemes.Office2013White, ElledorSettingsInternalHelper.CurrentTheme);
                Assert.Equal(ElledorWinRTThemeStyle.Blue, ElledorSettingsInternalHelper.CurrentThemeStyle);
                Assert.True(ElledorSettingsInternalHelper.IntegrateToTheSettingsPane);
                Assert.True(ElledorSettingsInternalHelper.AllowIntegrateToShareInViewer);
                Assert.Equal(ElledorFileTypeShareInViewer.pdf, ElledorSettingsInternalHelper.FileTypeShareInViewer);

                ElledorSettingsInternalHelper.CurrentTheme = ElledorWinRTThemes.Office2013DarkGray;
                ElledorSettingsInternalHelper.CurrentThemeStyle = ElledorWinRTThemeStyle.Teal;
                ElledorSettingsInternalHelper.IntegrateToTheSettingsPane = false;
                ElledorSettingsInternalHelper.AllowIntegrateToShareInViewer = false;
                ElledorSettingsInternalHelper.FileTypeShareInViewer = ElledorFileTypeShareInViewer.docx;

                Assert.Equal(ElledorWinRTThemes.Office2013DarkGray, ElledorSettingsInternalHelper.CurrentTheme);
                Assert.Equal(ElledorWinRTThemeStyle.Teal, ElledorSettingsInternalHelper.CurrentThemeStyle);
                Assert.False(ElledorSettingsInternalHelper.IntegrateToTheSettingsPane);
                Assert.False(ElledorSettingsInternalHelper.AllowIntegrateToShareInViewer);
                Assert.Equal(ElledorFileTypeShareInViewer.docx, ElledorSettingsInternalHelper.FileTypeShareInViewer);

                // The values are kept as numbers and booleans under "ElledorControls"; an unknown number gives the default.
                Assert.Equal((int)ElledorFileTypeShareInViewer.docx, store.Values["ElledorControls.FileTypeShareInViewer"]);
                store.Values["ElledorControls.CurrentTheme"] = 99;
                Assert.Equal(ElledorWinRTThemes.Office2013White, ElledorSettingsInternalHelper.CurrentTheme);
            }
        }
        #endregion

        #region Helpers
        [Fact]
        public void GlobalHelper_ConvertsTextToGuid()
        {
            var guid = Guid.NewGuid();
            Assert.Equal(guid, ElledorGlobalHelper.StringToGuid(guid.ToString()));
            Assert.Equal(guid, ElledorGlobalHelper.StringToGuid(" " + guid.ToString("B").ToUpperInvariant() + " "));
            Assert.Equal(Guid.Empty, ElledorGlobalHelper.StringToGuid("not a guid"));
            Assert.Equal(Guid.Empty, ElledorGlobalHelper.StringToGuid(""));
            Assert.Equal(Guid.Empty, ElledorGlobalHelper.StringToGuid(null));
        }

        [Fact]
        public void PopupHelper_PlacesPopupsInsideTheWindow()
        {
            var window = new Rect(0, 0, 1000, 800);
            var content = new Size(200, 150);

            // Under the element, left-aligned with it.
            Assert.Equal(new Point(100, 80), ElledorPopupHelper.GetPopupOffset(new Rect(100, 50, 80, 30), content, window));
            // Moved left at the right edge.
            Assert.Equal(new Point(800, 80), ElledorPopupHelper.GetPopupOffset(new Rect(900, 50, 80, 30), content, window));
            // Above the element at the bottom edge.
            Assert.Equal(new Point(100, 550), ElledorPopupHelper.GetPopupOffset(new Rect(100, 700, 80, 30), content, window));
            // Fits neither under nor above: as low as it fits.
            Assert.Equal(new Point(100, 650), ElledorPopupHelper.GetPopupOffset(new Rect(100, 100, 80, 690), content, window));
            // Larger than the window: at its top left corner.
            Assert.Equal(new Point(0, 0), ElledorPopupHelper.GetPopupOffset(new Rect(100, 100, 80, 30), new Size(1200, 900), window));
        }

        [Fact]
        public void Localization_TextsWithoutAccessKeysAndTheSnappedMessage()
        {
            Assert.Equal("More Colors...", ElledorLocalization.RemoveAccessKeyMarks("&More Colors..."));
            Assert.Equal("Save & Close", ElledorLocalization.RemoveAccessKeyMarks("Save && &Close"));
            Assert.Equal("< Back", ElledorLocalization.RemoveAccessKeyMarks("< &Back"));
            Assert.Null(ElledorLocalization.RemoveAccessKeyMarks(null));

            ElledorLocalization.Add("ControlsTests", "MoreColors", "&More Colors...");
            Assert.Equal("More Colors...", ElledorLocalization.GetEx("ControlsTests", "MoreColors"));
            Assert.Equal("&More Colors...", ElledorLocalization.Get("ControlsTests", "MoreColors"));
            Assert.Equal("Missing", ElledorLocalization.Get("ControlsTests", "Missing"));

            int changes = 0;
            EventHandler handler = (sender, e) => changes++;
            ElledorLocalization.LocalizationChanged += handler;
            ElledorLocalization.InvokeLocalizationChanged();
            ElledorLocalization.LocalizationChanged -= handler;
            ElledorLocalization.InvokeLocalizationChanged();
            Assert.Equal(1, changes);

            // The page shown while the application is snapped asks in English until the message is translated.
            Assert.Equal(ElledorLockControl.DefaultMessage, ElledorLockControl.GetMessage());
            ElledorLocalization.Add("NavigatorRT", "SnappedViewMessage", "Bitte die Anwendung verbreitern.");
            Assert.Equal("Bitte die Anwendung verbreitern.", ElledorLockControl.GetMessage());
        }
        #endregion

        #region Default styles
        private static readonly XNamespace XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly XNamespace LocalNs = "using:Stimulsoft.Controls.RT.Controls";
        private static readonly XNamespace PresentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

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
            if (name.Namespace == LocalNs)
                return typeof(ElledorSettings).Assembly.GetType("Stimulsoft.Controls.RT.Controls." + name.LocalName, true);

            var xamlAssembly = typeof(Windows.UI.Xaml.Controls.Button).Assembly;
            var type = PresentationClrNamespaces.Select(ns => xamlAssembly.GetType(ns + "." + name.LocalName)).FirstOrDefault(t => t != null);
            Assert.True(type != null, "unknown XAML type " + name);
            return type;
        }

        private static XElement FindPart(XElement style, string name)
        {
            return style.Descendants().SingleOrDefault(e => (string)e.Attribute(XamlNs + "Name") == name);
        }

        [Fact]
        public void Theme_StylesHoldThePartsTheControlsTake()
        {
            var doc = LoadGenericXaml();
            var styles = doc.Root.Elements(PresentationNs + "Style").ToList();

            Func<string, XElement> styleOf = type => styles.Single(s => (string)s.Attribute("TargetType") == "local:" + type && s.Attribute(XamlNs + "Key") == null);
            Action<string, string, Type> assertPart = (type, name, partType) =>
            {
                var part = FindPart(styleOf(type), name);
                Assert.True(part != null, $"{type} has no part {name}");
                Assert.True(partType.IsAssignableFrom(ResolveXamlType(part.Name)), $"the part {name} of {type} is no {partType.Name}");
            };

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
            foreach (var key in new[] { "ElledorWindowRTStyle", "Office15ErrorBackground", "Office15ErrorBorderBrush", "ElledorGlobalLabelStyle", "ElledorProgressRingStyle" })
                Assert.True(keyed.ContainsKey(key), "no resource " + key);
            foreach (ElledorWinRTThemes theme in Enum.GetValues(typeof(ElledorWinRTThemes)))
                foreach (ElledorWinRTThemeStyle themeStyle in Enum.GetValues(typeof(ElledorWinRTThemeStyle)))
                    foreach (var color in LoadGenericXaml($"Theme/Office2013/{theme.ToString().Remove(0, 10)}{themeStyle}.xaml").Root.Elements())
                        Assert.Equal("SolidColorBrush", keyed[(string)color.Attribute(XamlNs + "Key")].Name.LocalName);

            // Every part a control declares with TemplatePart is in its style, of the declared type.
            int checkedParts = 0;
            foreach (var control in typeof(ElledorSettings).Assembly.GetTypes())
            {
                var parts = control.GetCustomAttributesData().Where(a => a.AttributeType == typeof(Windows.UI.Xaml.TemplatePartAttribute)).ToList();
                if (parts.Count == 0) continue;

                var style = control == typeof(ElledorWindow) ? keyed["ElledorWindowRTStyle"] : styleOf(control.Name);
                foreach (var part in parts)
                {
                    string name = (string)part.NamedArguments.Single(a => a.MemberName == "Name").TypedValue.Value;
                    var partType = (Type)part.NamedArguments.Single(a => a.MemberName == "Type").TypedValue.Value;
                    var element = FindPart(style, name);
                    Assert.True(element != null, $"{control.Name} has no part {name}");
                    Assert.True(partType.IsAssignableFrom(ResolveXamlType(element.Name)), $"the part {name} of {control.Name} is no {partType.Name}");
                    checkedParts++;
                }
            }
            Assert.True(checkedParts >= 42, "parts checked: " + checkedParts);
        }
        #endregion
    }
}
