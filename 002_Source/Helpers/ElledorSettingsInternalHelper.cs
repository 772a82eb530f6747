using System;

namespace Stimulsoft.Controls.RT.Helpers
{
    /// <summary>
    /// The settings of the controls that are kept between sessions (in ElledorSettings, under the key "ElledorControls").
    /// </summary>
    public static class ElledorSettingsInternalHelper
    {
        #region Consts
        /// <summary>
        /// All these settings share this key, and the property names are the subkeys, so renaming a
        /// property loses its saved value.
        /// </summary>
        private const string Key = "ElledorControls";
        #endregion

        #region Properties
        /// <summary>
        /// The theme of the controls.
        /// </summary>
        public static ElledorWinRTThemes CurrentTheme
        {
            get { return GetEnum(nameof(CurrentTheme), ElledorWinRTThemes.Office2013White); }
            // Saved as the member's number, not its name.
            set { ElledorSettings.Set(Key, nameof(CurrentTheme), (int)value); }
        }

        /// <summary>
        /// The accent colors of the theme.
        /// </summary>
        public static ElledorWinRTThemeStyle CurrentThemeStyle
        {
            get { return GetEnum(nameof(CurrentThemeStyle), ElledorWinRTThemeStyle.Blue); }
            set { ElledorSettings.Set(Key, nameof(CurrentThemeStyle), (int)value); }
        }

        /// <summary>
        /// Whether the viewer and the designer add their commands to the Settings charm.
        /// </summary>
        public static bool IntegrateToTheSettingsPane
        {
            // Defaults to true when nothing is saved.
            get { return ElledorSettings.GetBool(Key, nameof(IntegrateToTheSettingsPane), true); }
            set { ElledorSettings.Set(Key, nameof(IntegrateToTheSettingsPane), value); }
        }

        /// <summary>
        /// Whether the viewer gives its report to the Share charm.
        /// </summary>
        public static bool AllowIntegrateToShareInViewer
        {
            get { return ElledorSettings.GetBool(Key, nameof(AllowIntegrateToShareInViewer), true); }
            set { ElledorSettings.Set(Key, nameof(AllowIntegrateToShareInViewer), value); }
        }

        /// <summary>
        /// The format in which the viewer gives its report to the Share charm.
        /// </summary>
        public static ElledorFileTypeShareInViewer FileTypeShareInViewer
        {
            // Defaults to pdf when nothing is saved.
            get { return GetEnum(nameof(FileTypeShareInViewer), ElledorFileTypeShareInViewer.pdf); }
            set { ElledorSettings.Set(Key, nameof(FileTypeShareInViewer), (int)value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads an enum value kept as its number; a missing or unknown number gives the default.
        /// </summary>
        private static T GetEnum<T>(string subkey, T defaultValue) where T : struct
        {
            // A saved number that is no longer a member falls back to the default instead of
            // giving an undefined enum value.
            int value = ElledorSettings.GetInt(Key, subkey, Convert.ToInt32(defaultValue));
            return Enum.IsDefined(typeof(T), value) ? (T)Enum.ToObject(typeof(T), value) : defaultValue;
        }
        #endregion
    }
}
