using Windows.UI;

namespace Windows.UI.Xaml.Media
{
    public static partial class Brushes
    {
        #region Properties
        /// <summary>
        /// Gets a new solid brush of red.
        /// </summary>
        public static Brush Red
        {
            get
            {
                // Each read returns a new SolidColorBrush, so changing one brush never affects
                // another caller's brush.
                return new SolidColorBrush(Colors.Red);
            }
        }

        /// <summary>
        /// Gets a new solid brush of dim gray.
        /// </summary>
        public static Brush DimGray
        {
            get
            {
                // Same rule as Red: a new instance on every read.
                return new SolidColorBrush(Colors.DimGray);
            }
        }
        #endregion
    }
}
