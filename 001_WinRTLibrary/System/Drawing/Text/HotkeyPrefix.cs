// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing.Text
{
    /// <summary>
    /// Specifies how the hot-key prefix ('&amp;') of a text is shown.
    /// </summary>
    public enum HotkeyPrefix
    {
        /// <summary>
        /// Explicit numbers 0 to 2 keep casts from int stable.
        /// </summary>
        None = 0,
        Show = 1,
        Hide = 2
    }
}
