// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing
{
    /// <summary>
    /// Specifies the alignment of content (an image, an icon) on a drawing surface.
    /// </summary>
    public enum ContentAlignment
    {
        /// <summary>
        /// Each member is one bit, one hex digit per row: top 0x00N, middle 0x0N0, bottom 0xN00.
        /// </summary>
        TopLeft = 0x001,
        TopCenter = 0x002,
        TopRight = 0x004,
        MiddleLeft = 0x010,
        MiddleCenter = 0x020,
        MiddleRight = 0x040,
        BottomLeft = 0x100,
        BottomCenter = 0x200,
        BottomRight = 0x400
    }
}
