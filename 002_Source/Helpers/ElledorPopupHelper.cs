using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT.Helpers
{
    public static class ElledorPopupHelper
    {
        #region Methods
        /// <summary>
        /// Places a popup under the element that opens it, or above it where there is no room below,
        /// and keeps it inside the window.
        /// </summary>
        /// <param name="popup">The popup; its offsets are set, it is not opened.</param>
        /// <param name="target">The element that opens the popup.</param>
        /// <param name="content">The content of the popup.</param>
        public static void ShowPopup(Popup popup, FrameworkElement target, FrameworkElement content)
        {
            var targetRect = ElledorGlobalHelper.GetElementRect(target);

            // Measured with unlimited room to get its natural size; an explicit Width or Height
            // replaces the measured one.
            content.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var contentSize = content.DesiredSize;
            if (!double.IsNaN(content.Width)) contentSize.Width = content.Width;
            if (!double.IsNaN(content.Height)) contentSize.Height = content.Height;

            // Only the window's width and height are used, so its origin is taken as 0,0.
            var offset = GetPopupOffset(targetRect, contentSize, Window.Current.Bounds);
            popup.HorizontalOffset = offset.X;
            popup.VerticalOffset = offset.Y;
        }

        /// <summary>
        /// Returns the position of a popup of the given size opened by an element with the given bounds:
        /// left-aligned with the element and under it; above it if it does not fit under it but fits above it;
        /// moved left and up as needed to stay inside the window, never past its left or top edge.
        /// </summary>
        public static Point GetPopupOffset(Rect target, Size content, Rect window)
        {
            double x = target.Left;
            // For example, a window 1000 wide, a target at x 900 and content 300 wide give x 700;
            // content wider than the window gives 0.
            if (x + content.Width > window.Width) x = window.Width - content.Width;
            if (x < 0) x = 0;

            double y = target.Bottom;
            if (y + content.Height > window.Height)
            {
                // Placed above only if it fits entirely above, otherwise aligned to the window's
                // bottom. For example, a window 800 high, a target from 700 to 740 and content 200
                // high give 500.
                y = target.Top - content.Height >= 0
                    ? target.Top - content.Height
                    : window.Height - content.Height;
            }
            // Content taller than the window is pinned to the top edge.
            if (y < 0) y = 0;

            return new Point(x, y);
        }
        #endregion
    }
}
