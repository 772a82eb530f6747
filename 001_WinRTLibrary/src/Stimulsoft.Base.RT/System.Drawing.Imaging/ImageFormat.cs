// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing.Imaging
{
    /// <summary>
    /// Specifies the file format of an image.
    /// </summary>
    public sealed class ImageFormat
    {
        #region Fields
        private static readonly ImageFormat bmp = new ImageFormat(new Guid("b96b3cab-0728-11d3-9d7b-0000f81ef32e"), "Bmp");
        private static readonly ImageFormat emf = new ImageFormat(new Guid("b96b3cac-0728-11d3-9d7b-0000f81ef32e"), "Emf");
        private static readonly ImageFormat wmf = new ImageFormat(new Guid("b96b3cad-0728-11d3-9d7b-0000f81ef32e"), "Wmf");
        private static readonly ImageFormat jpeg = new ImageFormat(new Guid("b96b3cae-0728-11d3-9d7b-0000f81ef32e"), "Jpeg");
        private static readonly ImageFormat png = new ImageFormat(new Guid("b96b3caf-0728-11d3-9d7b-0000f81ef32e"), "Png");
        private static readonly ImageFormat gif = new ImageFormat(new Guid("b96b3cb0-0728-11d3-9d7b-0000f81ef32e"), "Gif");
        private static readonly ImageFormat tiff = new ImageFormat(new Guid("b96b3cb1-0728-11d3-9d7b-0000f81ef32e"), "Tiff");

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
        /// Gets the enhanced metafile (EMF) image format.
        /// </summary>
        public static ImageFormat Emf
        {
            get
            {
                return emf;
            }
        }

        /// <summary>
        /// Gets the Windows metafile (WMF) image format.
        /// </summary>
        public static ImageFormat Wmf
        {
            get
            {
                return wmf;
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

        /// <summary>
        /// Gets the TIFF image format.
        /// </summary>
        public static ImageFormat Tiff
        {
            get
            {
                return tiff;
            }
        }

        /// <summary>
        /// Gets the Guid that identifies this image format.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return this.guid;
            }
        }
        #endregion

        #region Methods
        public override bool Equals(object obj)
        {
            ImageFormat format = obj as ImageFormat;
            if (format == null) return false;

            return this.guid == format.guid;
        }

        public override int GetHashCode()
        {
            return this.guid.GetHashCode();
        }

        public override string ToString()
        {
            if (this.name != null) return this.name;

            return "[ImageFormat: " + this.guid + "]";
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ImageFormat class identified by the specified Guid.
        /// </summary>
        /// <param name="guid">The Guid that identifies the image format.</param>
        public ImageFormat(Guid guid)
        {
            this.guid = guid;
        }

        private ImageFormat(Guid guid, string name)
        {
            this.guid = guid;
            this.name = name;
        }
        #endregion
    }
}
