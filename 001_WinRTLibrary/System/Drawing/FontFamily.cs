// System.Drawing type that WinRT lacks (own code of Stimulsoft.Base.RT)
namespace System.Drawing
{
    /// <summary>
    /// Describes a family of fonts by its name (Font.FontFamily).
    /// </summary>
    public sealed class FontFamily
    {
        #region Fields
        /// <summary>
        /// Set only in the constructor, which lets several Font instances share one FontFamily.
        /// </summary>
        private readonly string name;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the name of this font family.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return this.name;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the FontFamily class with the specified name.
        /// </summary>
        /// <param name="name">The name of the font family.</param>
        public FontFamily(string name)
        {
            // Stored as given: null or empty is accepted, and ToString returns it unchanged.
            this.name = name;
        }
        #endregion
    }
}
