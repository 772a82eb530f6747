// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing
{
    /// <summary>
    /// Specifies how a text that does not fit its layout rectangle is cut.
    /// </summary>
    public enum StringTrimming
    {
        /// <summary>
        /// Explicit numbers keep each member's value fixed if members are reordered.
        /// </summary>
        None = 0,
        Character = 1,
        Word = 2,
        EllipsisCharacter = 3,
        EllipsisWord = 4,
        EllipsisPath = 5
    }
}
