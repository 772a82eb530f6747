using System.Collections.Generic;
using System.Drawing;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The fonts and font sizes offered in the font dialogs, and the height of a font.
    /// </summary>
    public static class ElledorFontHelper
    {
        #region Fields
        /// <summary>
        /// Keep the names in alphabetical order, as GetSystemFonts promises it.
        /// </summary>
        private static readonly string[] systemFonts =
        {
            "Arial", "Arial Black", "Calibri", "Cambria", "Candara", "Comic Sans MS", "Consolas", "Constantia",
            "Corbel", "Courier New", "Georgia", "Impact", "Lucida Console", "Segoe UI", "Tahoma", "Times New Roman",
            "Trebuchet MS", "Verdana"
        };

        private static readonly float[] sizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        #endregion

        #region Methods
        /// <summary>
        /// Returns the names of the fonts that every Windows installation has, in alphabetical order.
        /// </summary>
        public static List<string> GetSystemFonts()
        {
            // A new list each call, so a caller may change it without touching the array.
            return new List<string>(systemFonts);
        }

        /// <summary>
        /// Returns the usual font sizes, in points (each item a float).
        /// </summary>
        public static List<object> GetSizesFont()
        {
            var list = new List<object>(sizes.Length);
            foreach (var size in sizes)
            {
                // Each float is boxed, so the items must be unboxed as float, not double.
                list.Add(size);
            }
            return list;
        }

        /// <summary>
        /// Returns the height of the font, in hundredths of inch (a point is 1/72 inch).
        /// </summary>
        public static double GetFontHeight(Font font)
        {
            // 12 pt gives 12 * 100 / 72, about 16.67 hundredths of an inch. The double literals
            // keep the division from being done in float.
            return font.Size * 100d / 72d;
        }
        #endregion
    }
}
