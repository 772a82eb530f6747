// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing
{
    /// <summary>
    /// Specifies the display and layout options of a text string (StringFormat.FormatFlags).
    /// </summary>
    [Flags]
    public enum StringFormatFlags
    {
        /// <summary>
        /// The text is written from right to left.
        /// </summary>
        DirectionRightToLeft = 0x0001,

        /// <summary>
        /// The text is written vertically.
        /// </summary>
        DirectionVertical = 0x0002,

        /// <summary>
        /// Parts of characters may overhang the layout rectangle.
        /// </summary>
        FitBlackBox = 0x0004,

        /// <summary>
        /// Control characters are shown with a representative glyph.
        /// </summary>
        DisplayFormatControl = 0x0020,

        /// <summary>
        /// No fallback font is used for characters missing from the requested font.
        /// </summary>
        NoFontFallback = 0x0400,

        /// <summary>
        /// Trailing spaces are included when the text is measured.
        /// </summary>
        MeasureTrailingSpaces = 0x0800,

        /// <summary>
        /// The text is not wrapped.
        /// </summary>
        NoWrap = 0x1000,

        /// <summary>
        /// Only entire lines are laid out in the layout rectangle.
        /// </summary>
        LineLimit = 0x2000,

        /// <summary>
        /// The text is not clipped by the layout rectangle.
        /// </summary>
        NoClip = 0x4000
    }
}
