// Stand-in for the report engine's helper library (Stimulsoft.Helper.RT): the commands of the viewer and designer in
// the Settings charm. The stand-in adds no command and so has none to let go: the Settings charm is gone since
// Windows 10, and Windows.UI.ApplicationSettings.SettingsPane, which held the commands, no longer shows.
namespace Stimulsoft.Helper.RT.SettingsPane
{
    public static class ElledorSettingsPaneHelper
    {
        #region Methods
        /// <summary>
        /// Adds the control's commands to the Settings charm; there is no charm to add them to (see the top of the
        /// file).
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Removes the control's commands from the Settings charm; none were added (see the top of the file).
        /// </summary>
        public static void Destroy()
        {
        }
        #endregion
    }
}
