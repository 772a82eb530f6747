// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing
{
    /// <summary>
    /// Specifies the alignment of a text string relative to its layout rectangle (StringFormat.Alignment, StringFormat.LineAlignment).
    /// </summary>
    public enum StringAlignment
    {
        /// <summary>
        /// The text is aligned to the start (left or top) of the layout rectangle.
        /// </summary>
        Near = 0,

        /// <summary>
        /// The text is centered in the layout rectangle.
        /// </summary>
        Center = 1,

        /// <summary>
        /// The text is aligned to the end (right or bottom) of the layout rectangle.
        /// </summary>
        Far = 2
    }
}
