// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing
{
    /// <summary>
    /// Describes a text format: the font family name, the size in points and the style.
    /// </summary>
    public sealed class Font : ICloneable
    {
        #region Fields
        /// <summary>
        /// Size and style are stored as given; no range check, so zero or negative sizes are kept.
        /// </summary>
        private FontFamily fontFamily;
        private float size;
        private FontStyle style;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the name of the font family of this Font.
        /// </summary>
        public string Name
        {
            get
            {
                return this.fontFamily.Name;
            }
            set
            {
                // Replaces the family with a new one; size and style are kept.
                this.fontFamily = new FontFamily(value);
            }
        }

        /// <summary>
        /// Gets the font family of this Font.
        /// </summary>
        public FontFamily FontFamily
        {
            get
            {
                return this.fontFamily;
            }
        }

        /// <summary>
        /// Gets or sets the size of this Font in points.
        /// </summary>
        public float Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        /// <summary>
        /// Gets or sets the style of this Font.
        /// </summary>
        public FontStyle Style
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this Font is bold.
        /// </summary>
        public bool Bold
        {
            get
            {
                // Regular is 0, so a regular font reports false for all four style tests.
                return (this.style & FontStyle.Bold) != 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this Font is italic.
        /// </summary>
        public bool Italic
        {
            get
            {
                return (this.style & FontStyle.Italic) != 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this Font is underlined.
        /// </summary>
        public bool Underline
        {
            get
            {
                return (this.style & FontStyle.Underline) != 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this Font has a line through the text.
        /// </summary>
        public bool Strikeout
        {
            get
            {
                return (this.style & FontStyle.Strikeout) != 0;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a copy of this Font.
        /// </summary>
        /// <returns>The new Font.</returns>
        public object Clone()
        {
            // The copy shares this font's FontFamily instance. FontFamily has only a readonly
            // name, and Name assigns a new family rather than changing it, so later edits to one
            // Font never reach the other.
            return new Font(this, this.style);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new regular Font with the specified family name and size.
        /// </summary>
        /// <param name="name">The name of the font family.</param>
        /// <param name="size">The size in points.</param>
        public Font(string name, float size)
            : this(name, size, FontStyle.Regular)
        {
        }

        /// <summary>
        /// Initializes a new Font with the specified family name, size and style.
        /// </summary>
        /// <param name="name">The name of the font family.</param>
        /// <param name="size">The size in points.</param>
        /// <param name="style">The style of the font.</param>
        public Font(string name, float size, FontStyle style)
        {
            // The name is not checked; a null name gives a family whose Name is null.
            this.fontFamily = new FontFamily(name);
            this.size = size;
            this.style = style;
        }

        /// <summary>
        /// Initializes a new Font with the family and size of an existing Font and the specified style.
        /// </summary>
        /// <param name="prototype">The existing Font.</param>
        /// <param name="newStyle">The style of the new font.</param>
        public Font(Font prototype, FontStyle newStyle)
        {
            if (prototype == null)
                throw new ArgumentNullException("prototype");

            // The same FontFamily instance is shared, not copied; size comes from the prototype
            // and only the style differs.
            this.fontFamily = prototype.fontFamily;
            this.size = prototype.size;
            this.style = newStyle;
        }
        #endregion
    }
}
