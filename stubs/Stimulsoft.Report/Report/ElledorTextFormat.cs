// Stand-in for the report engine: the texts of a colour, a font and a border in its files.
using System;
using System.Globalization;
using Stimulsoft.Base.Drawing;
using Color = Windows.UI.Color;

namespace Stimulsoft.Report
{
    /// <summary>
    /// The texts that the report file and a style's XML write for a colour, a font and a border, and how they are read back.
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
        /// Returns the text of a font: "name;size;style".
        /// </summary>
        public static string FormatFont(System.Drawing.Font font)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", font.Name, font.Size, font.Style);
        }

        /// <summary>
        /// Reads a font written by FormatFont.
        /// </summary>
        public static System.Drawing.Font ParseFont(string text)
        {
            string[] parts = text.Split(';');
            return new System.Drawing.Font(parts[0], float.Parse(parts[1], CultureInfo.InvariantCulture),
                (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), parts[2]));
        }

        /// <summary>
        /// Returns the text of a border: "sides;size;#AARRGGBB;style".
        /// </summary>
        public static string FormatBorder(ElledorBorder border)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}", border.Side, border.Size, FormatColor(border.Color), border.Style);
        }

        /// <summary>
        /// Reads a border written by FormatBorder.
        /// </summary>
        public static ElledorBorder ParseBorder(string text)
        {
            string[] parts = text.Split(';');
            return new ElledorBorder((ElledorBorderSides)Enum.Parse(typeof(ElledorBorderSides), parts[0]),
                double.Parse(parts[1], CultureInfo.InvariantCulture), ParseColor(parts[2]))
            {
                Style = (ElledorPenStyle)Enum.Parse(typeof(ElledorPenStyle), parts[3])
            };
        }
        #endregion
    }
}
