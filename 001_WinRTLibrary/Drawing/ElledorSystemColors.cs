using System.Collections.Generic;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The names of the system colors (the colors of the elements of the Windows user interface),
    /// which a report may name instead of a fixed color.
    /// </summary>
    public static class ElledorSystemColors
    {
        #region Fields
        /// <summary>
        /// The default comparer is case-sensitive: "window" does not match "Window".
        /// </summary>
        private static readonly HashSet<string> names = new HashSet<string>
        {
            "ActiveBorder", "ActiveCaption", "ActiveCaptionText", "AppWorkspace",
            "ButtonFace", "ButtonHighlight", "ButtonShadow",
            "Control", "ControlDark", "ControlDarkDark", "ControlLight", "ControlLightLight", "ControlText",
            "Desktop", "GradientActiveCaption", "GradientInactiveCaption", "GrayText",
            "Highlight", "HighlightText", "HotTrack",
            "InactiveBorder", "InactiveCaption", "InactiveCaptionText", "Info", "InfoText",
            "Menu", "MenuBar", "MenuHighlight", "MenuText",
            "ScrollBar", "Window", "WindowFrame", "WindowText"
        };
        #endregion

        #region Methods
        /// <summary>
        /// Returns true if the name is the name of a system color.
        /// </summary>
        /// <param name="colorName">The name of the color.</param>
        /// <returns>True if it is a system color.</returns>
        public static bool Contains(string colorName)
        {
            // A null name gives false.
            return colorName != null && names.Contains(colorName);
        }
        #endregion
    }
}
