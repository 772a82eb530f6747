// Stand-in for the report engine: the texts of a colour, a font and a border in its files.
using System;
using System.Globalization;
using System.Linq;
using Stimulsoft.Base.Drawing;
using Color = Windows.UI.Color;

namespace Stimulsoft.Report
{
    /// <summary>
    /// The texts that the report file and a style's XML write for a property's value (a colour, a font, a border...), and
    /// how they are read back.
    /// </summary>
    internal static class ElledorTextFormat
    {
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
        /// Returns the text of a property's value: a string, bool, number or enum as it is (invariant culture), a colour
        /// (or colours, joined by ","), a solid brush as its colour, a font as "name;size;style", a border as
        /// "sides;size;#AARRGGBB;style"; null for any other value.
        /// </summary>
        public static string Format(object value)
        {
            if (value == null) return null;
            if (value is string || value is bool || value is int || value is double || value is float || value is Enum)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is Color) return FormatColor((Color)value);
            if (value is Color[]) return string.Join(",", ((Color[])value).Select(FormatColor));
            if (value is ElledorSolidBrush) return FormatColor(((ElledorSolidBrush)value).Color);

            var font = value as System.Drawing.Font;
            if (font != null) return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", font.Name, font.Size, font.Style);

            var border = value as ElledorBorder;
            if (border != null) return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}", border.Side, border.Size, FormatColor(border.Color), border.Style);
            return null;
        }

        /// <summary>
        /// Reads a value of a property's type from the text that Format wrote.
        /// </summary>
        public static object Parse(string text, Type type)
        {
            if (type == typeof(Color)) return ParseColor(text);
            if (type == typeof(Color[])) return text.Split(',').Select(ParseColor).ToArray();
            if (typeof(ElledorBrush).IsAssignableFrom(type)) return new ElledorSolidBrush(ParseColor(text));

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
        #endregion
    }
}
