using Windows.Foundation;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// Tests and changes of a RectangleD.
    /// </summary>
    public static class ElledorRectangleDExtensions
    {
        #region Methods
        /// <summary>
        /// Returns whether a point is inside the rectangle (its left and top edges included, its right and bottom not).
        /// </summary>
        public static bool Contains(this RectangleD rect, double x, double y)
        {
            return x >= rect.X && x < rect.X + rect.Width && y >= rect.Y && y < rect.Y + rect.Height;
        }

        /// <summary>
        /// Returns whether a point is inside the rectangle.
        /// </summary>
        public static bool Contains(this RectangleD rect, Point point)
        {
            return rect.Contains(point.X, point.Y);
        }

        /// <summary>
        /// Enlarges the rectangle by x on the left and the right, and by y on the top and the bottom.
        /// </summary>
        public static void Inflate(this ref RectangleD rect, double x, double y)
        {
            rect = new RectangleD(rect.X - x, rect.Y - y, rect.Width + 2 * x, rect.Height + 2 * y);
        }
        #endregion
    }
}
