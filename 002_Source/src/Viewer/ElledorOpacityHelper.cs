namespace Stimulsoft.Controls.RT.Helpers
{
    /// <summary>
    /// Converts the transparency of a report's image to the opacity of a WinRT element.
    /// </summary>
    public static class ElledorOpacityHelper
    {
        #region Methods
        /// <summary>
        /// Returns the opacity (from 1, opaque, to 0) of a transparency (from 0, opaque, to 255).
        /// </summary>
        public static double OpacityToRTOpacity(this int transparency)
        {
            if (transparency <= 0) return 1;
            if (transparency >= 255) return 0;

            return 1 - transparency / 255.0;
        }
        #endregion
    }
}
