namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// Describes a rectangle with coordinates and sizes of type double.
    /// </summary>
    public partial struct RectangleD
    {
        #region Fields
        /// <summary>
        /// A default RectangleD has all four fields 0, the same as Empty.
        /// </summary>
        private double x;
        private double y;
        private double width;
        private double height;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the x-coordinate of the upper-left corner of this RectangleD.
        /// </summary>
        public double X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        /// <summary>
        /// Gets or sets the y-coordinate of the upper-left corner of this RectangleD.
        /// </summary>
        public double Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of this RectangleD.
        /// </summary>
        public double Width
        {
            get
            {
                return this.width;
            }
            // Any value is kept, a negative one too, and then Right is less than X.
            set
            {
                this.width = value;
            }
        }

        /// <summary>
        /// Gets or sets the height of this RectangleD.
        /// </summary>
        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the RectangleD structure with the specified location and size.
        /// </summary>
        /// <param name="x">The x-coordinate of the upper-left corner.</param>
        /// <param name="y">The y-coordinate of the upper-left corner.</param>
        /// <param name="width">The width of the rectangle.</param>
        /// <param name="height">The height of the rectangle.</param>
        public RectangleD(double x, double y, double width, double height)
        {
            // Every field is set, so the struct is fully assigned before it is used.
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        #endregion
    }
}
