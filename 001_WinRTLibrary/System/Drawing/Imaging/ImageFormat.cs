// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing.Imaging
{
    /// <summary>
    /// Specifies the file format of an image.
    /// </summary>
    public sealed class ImageFormat
    {
        #region Fields
        /// <summary>
        /// Each format exists as exactly one shared instance. The constructor is private, so these
        /// four are the only ImageFormat values.
        /// </summary>
        private static readonly ImageFormat bmp = new ImageFormat(new Guid("b96b3cab-0728-11d3-9d7b-0000f81ef32e"), "Bmp");
        private static readonly ImageFormat jpeg = new ImageFormat(new Guid("b96b3cae-0728-11d3-9d7b-0000f81ef32e"), "Jpeg");
        private static readonly ImageFormat png = new ImageFormat(new Guid("b96b3caf-0728-11d3-9d7b-0000f81ef32e"), "Png");
        private static readonly ImageFormat gif = new ImageFormat(new Guid("b96b3cb0-0728-11d3-9d7b-0000f81ef32e"), "Gif");

        private readonly Guid guid;
        private readonly string name;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the bitmap (BMP) image format.
        /// </summary>
        public static ImageFormat Bmp
        {
            get
            {
                return bmp;
            }
        }

        /// <summary>
        /// Gets the JPEG image format.
        /// </summary>
        public static ImageFormat Jpeg
        {
            get
            {
                return jpeg;
            }
        }

        /// <summary>
        /// Gets the PNG image format.
        /// </summary>
        public static ImageFormat Png
        {
            get
            {
                return png;
            }
        }

        /// <summary>
        /// Gets the GIF image format.
        /// </summary>
        public static ImageFormat Gif
        {
            get
            {
                return gif;
            }
        }
        #endregion

        #region Methods
        public override bool Equals(object obj)
        {
            ImageFormat format = obj as ImageFormat;
            // Null or any other type is never equal to a format.
            if (format == null) return false;

            // Equality uses the GUID alone; the name plays no part, and GetHashCode uses the same
            // GUID so the two stay consistent in hash tables.
            return this.guid == format.guid;
        }

        public override int GetHashCode()
        {
            return this.guid.GetHashCode();
        }

        public override string ToString()
        {
            // The name serves only as text, e.g. "Png" for ImageFormat.Png.
            return this.name;
        }
        #endregion

        #region Constructors
        private ImageFormat(Guid guid, string name)
        {
            this.guid = guid;
            this.name = name;
        }
        #endregion
    }
}
