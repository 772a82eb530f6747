using System;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace Stimulsoft.Controls.RT.Helpers
{
    public static class ElledorGlobalHelper
    {
        #region Methods
        /// <summary>
        /// Returns the bounds of an element in the coordinates of the window.
        /// </summary>
        public static Rect GetElementRect(FrameworkElement element)
        {
            // Transforming to null maps the element into window coordinates; the size is the
            // element's laid-out size.
            var transform = element.TransformToVisual(null);
            var topLeft = transform.TransformPoint(new Point(0, 0));
            return new Rect(topLeft.X, topLeft.Y, element.ActualWidth, element.ActualHeight);
        }

        /// <summary>
        /// Converts a text to a Guid; a text that is no Guid gives Guid.Empty.
        /// </summary>
        public static Guid StringToGuid(string text)
        {
            Guid guid;
            // Surrounding spaces are ignored; null, blank or malformed text gives Guid.Empty.
            if (string.IsNullOrWhiteSpace(text) || !Guid.TryParse(text.Trim(), out guid)) return Guid.Empty;

            return guid;
        }

        /// <summary>
        /// Returns the opacity (from 1, opaque, to 0) of a report image's transparency (from 0, opaque, to 255).
        /// </summary>
        public static double OpacityToRTOpacity(this int transparency)
        {
            // The result is clamped to the range 0 to 1. For example, 51 gives 0.8, -5 gives 1 and
            // 300 gives 0.
            if (transparency <= 0) return 1;
            if (transparency >= 255) return 0;

            return 1 - transparency / 255.0;
        }
        #endregion
    }
}
