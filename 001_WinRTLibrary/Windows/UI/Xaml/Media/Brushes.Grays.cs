using Windows.UI;

namespace Windows.UI.Xaml.Media
{
    public static partial class Brushes
    {
        #region Properties
        /// <summary>
        /// Gets a new solid brush of black.
        /// </summary>
        public static Brush Black
        {
            get
            {
                // Each read returns a new SolidColorBrush, so changing one brush never affects
                // another caller's brush.
                return new SolidColorBrush(Colors.Black);
            }
        }

        /// <summary>
        /// Gets a new solid brush of gray.
        /// </summary>
        public static Brush Gray
        {
            get
            {
                // Same rule as Black: a new instance on every read.
                return new SolidColorBrush(Colors.Gray);
            }
        }
        #endregion
    }
}
