// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing
{
    /// <summary>
    /// The type of an image value (a variable's type); on WinRT the image itself is a WriteableBitmap.
    /// </summary>
    public abstract partial class Image
    {
    }
}
