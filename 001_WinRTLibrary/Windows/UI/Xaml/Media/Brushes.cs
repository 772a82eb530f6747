using Windows.UI;

namespace Windows.UI.Xaml.Media
{
    /// <summary>
    /// Brushes of the named colours, as System.Drawing has them.
    /// </summary>
    public static partial class Brushes
    {
        #region Properties
        /// <summary>
        /// Gets a new solid brush of white.
        /// </summary>
        public static Brush White
        {
            get
            {
                // Each read returns a new SolidColorBrush, so changing its Color or Opacity never
                // affects brushes returned earlier.
                return new SolidColorBrush(Colors.White);
            }
        }

        /// <summary>
        /// Gets a new solid brush of blue.
        /// </summary>
        public static Brush Blue
        {
            get
            {
                // Same rule as White: a new instance on every read.
                return new SolidColorBrush(Colors.Blue);
            }
        }
        #endregion
    }
}
