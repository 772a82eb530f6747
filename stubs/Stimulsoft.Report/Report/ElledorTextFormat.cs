// Stand-in for the report engine: the texts of a property's value (a colour, a font, a border, an expression...) in its
// files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Color = Windows.UI.Color;

namespace Stimulsoft.Report
{
    /// <summary>
    /// The texts that the report file and a style's XML write for a property's value (a colour, a font, a border...), and
    /// how they are read back.
    /// </summary>
    internal static class ElledorTextFormat
    {
        #region Fields
        private static readonly Type[] WrittenTypes =
        {
            typeof(string), typeof(bool), typeof(int), typeof(double), typeof(float), typeof(Color), typeof(Color[]),
            typeof(System.Drawing.Font), typeof(ElledorBorder)
        };
        #endregion

        #region Methods
        /// <summary>
        /// Returns the text of a colour: "#AARRGGBB".
        /// </summary>
        public static string FormatColor(Color c)
        {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", c.A, c.R, c.G, c.B);
        }

        /// <summary>
        /// Reads a colour from "#AARRGGBB" or "#RRGGBB" (opaque).
        /// </summary>
        public static Color ParseColor(string text)
        {
            string hex = text.TrimStart('#');
            if (hex.Length == 6) hex = "FF" + hex;
            uint argb = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        /// <summary>
        /// Returns whether Format writes the values of a type: a string, bool, number (int, double, float), enum, colour,
        /// colours, brush, expression, font or border.
        /// </summary>
        public static bool Writes(Type type)
        {
            return type.IsEnum || Array.IndexOf(WrittenTypes, type) >= 0 || typeof(ElledorBrush).IsAssignableFrom(type) ||
                typeof(ElledorExpression).IsAssignableFrom(type);
        }

        /// <summary>
        /// Returns the text of a property's value: a string, bool, number or enum as it is (invariant culture), a colour
        /// (or colours, joined by ","), a solid brush as its colour, an expression as its text, a font as
        /// "name;size;style", a border as "sides;size;#AARRGGBB;style"; null for any other value.
        /// </summary>
        public static string Format(object value)
        {
            if (value == null || !Writes(value.GetType())) return null;
            if (value is Color) return FormatColor((Color)value);
            if (value is Color[]) return string.Join(",", ((Color[])value).Select(FormatColor));
            if (value is ElledorBrush) return value is ElledorSolidBrush ? FormatColor(((ElledorSolidBrush)value).Color) : null;
            if (value is ElledorExpression) return ((ElledorExpression)value).Value;

            var font = value as System.Drawing.Font;
            if (font != null) return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", font.Name, font.Size, font.Style);

            var border = value as ElledorBorder;
            if (border != null) return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}", border.Side, border.Size, FormatColor(border.Color), border.Style);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a value of a property's type from the text that Format wrote.
        /// </summary>
        public static object Parse(string text, Type type)
        {
            if (type == typeof(Color)) return ParseColor(text);
            if (type == typeof(Color[])) return text.Split(',').Select(ParseColor).ToArray();
            if (typeof(ElledorBrush).IsAssignableFrom(type)) return new ElledorSolidBrush(ParseColor(text));
            if (typeof(ElledorExpression).IsAssignableFrom(type))
            {
                var expression = (ElledorExpression)Activator.CreateInstance(type);
                expression.Value = text;
                return expression;
            }

            string[] parts = text.Split(';');
            if (type == typeof(System.Drawing.Font))
                return new System.Drawing.Font(parts[0], float.Parse(parts[1], CultureInfo.InvariantCulture),
                    (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), parts[2]));
            if (type == typeof(ElledorBorder))
                return new ElledorBorder((ElledorBorderSides)Enum.Parse(typeof(ElledorBorderSides), parts[0]),
                    double.Parse(parts[1], CultureInfo.InvariantCulture), ParseColor(parts[2]))
                {
                    Style = (ElledorPenStyle)Enum.Parse(typeof(ElledorPenStyle), parts[3])
                };
            if (type.IsEnum) return Enum.Parse(type, text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the public read-write properties of an object whose values Format writes as attributes named after them,
        /// but for those the element already has, those skipped and, when defaults are given, those of the same text.
        /// </summary>
        public static void WriteProperties(XElement element, object obj, object defaults = null, ICollection<string> skipped = null)
        {
            foreach (PropertyInfo property in GetProperties(obj, skipped))
            {
                string text = Format(property.GetValue(obj));
                if (text == null || element.Attribute(property.Name) != null || (defaults != null && text == Format(property.GetValue(defaults)))) continue;

                element.Add(new XAttribute(property.Name, text));
            }
        }

        /// <summary>
        /// Reads the properties that WriteProperties wrote.
        /// </summary>
        public static void ReadProperties(XElement element, object obj, ICollection<string> skipped = null)
        {
            foreach (PropertyInfo property in GetProperties(obj, skipped))
            {
                string text = (string)element.Attribute(property.Name);
                if (text != null) property.SetValue(obj, Parse(text, property.PropertyType));
            }
        }

        /// <summary>
        /// Returns the public read-write properties of an object whose values Format writes, one of each name (a hidden
        /// one gives way), but for those skipped.
        /// </summary>
        private static IEnumerable<PropertyInfo> GetProperties(object obj, ICollection<string> skipped)
        {
            return obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 && Writes(p.PropertyType) &&
                    (skipped == null || !skipped.Contains(p.Name)))
                .GroupBy(p => p.Name).Select(g => g.First());
        }
        #endregion
    }
}
