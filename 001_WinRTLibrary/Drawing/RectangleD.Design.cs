namespace Stimulsoft.Base.Drawing
{
    public partial struct RectangleD
    {
        #region Properties
        /// <summary>
        /// Gets an empty rectangle.
        /// </summary>
        public static RectangleD Empty
        {
            get
            {
                // Equals default(RectangleD), all four values 0.
                return new RectangleD(0, 0, 0, 0);
            }
        }

        public double Right
        {
            get
            {
                return this.X + this.Width;
            }
        }

        public double Bottom
        {
            get
            {
                return this.Y + this.Height;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns whether a point is inside the rectangle (its left and top edges included, its right and bottom not).
        /// </summary>
        public bool Contains(double x, double y)
        {
            // Half-open: for (0, 0, 10, 10), (0, 0) is inside, (10, 5) is not. A zero or negative
            // width or height contains no point.
            return x >= this.X && x < this.X + this.Width && y >= this.Y && y < this.Y + this.Height;
        }

        /// <summary>
        /// Returns whether a point is inside the rectangle.
        /// </summary>
        public bool Contains(Windows.Foundation.Point point)
        {
            return this.Contains(point.X, point.Y);
        }

        public System.Drawing.RectangleF ToRectangleF()
        {
            // Casting to float keeps about seven significant digits, so large or fine coordinates
            // lose precision.
            return new System.Drawing.RectangleF((float)this.X, (float)this.Y, (float)this.Width, (float)this.Height);
        }

        /// <summary>
        /// Returns the rectangle with its place and size on the nearest lines of a grid of the given step.
        /// </summary>
        public RectangleD AlignToGrid(double gridSize)
        {
            // Each value is rounded on its own, so the right edge is not the rounded right edge.
            // With grid 10, X 4 and Width 14 give X 0 and Width 10, so the right edge is 10, not
            // 20.
            return new RectangleD(ElledorAlignValue.AlignToGrid(this.X, gridSize), ElledorAlignValue.AlignToGrid(this.Y, gridSize),
                ElledorAlignValue.AlignToGrid(this.Width, gridSize), ElledorAlignValue.AlignToGrid(this.Height, gridSize));
        }

        /// <summary>
        /// Grows the rectangle by the given amounts on each side (shrinks it for negative amounts).
        /// </summary>
        public void Inflate(double x, double y)
        {
            // Replaces the whole struct. Called on a copy, such as one a property returns, only
            // the copy changes. (10, 10, 20, 20) inflated by (2, 3) gives (8, 7, 24, 26).
            this = new RectangleD(this.X - x, this.Y - y, this.Width + 2 * x, this.Height + 2 * y);
        }
        #endregion
    }
}
