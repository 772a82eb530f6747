// Stand-in for the report engine's helper library (Stimulsoft.Helper.RT): the commands of the viewer and designer in
// the Settings charm. The stand-in adds no command (the charm is gone since Windows 10); it counts the controls
// that asked for them.
namespace Stimulsoft.Helper.RT.SettingsPane
{
    public static class ElledorSettingsPaneHelper
    {
        #region Fields
        /// <summary>
        /// The number of controls that asked for the commands and have not yet let them go.
        /// </summary>
        private static int count;
        #endregion

        #region Methods
        /// <summary>
        /// Asks for the commands, for one control.
        /// </summary>
        public static void Initialize()
        {
            count++;
        }

        /// <summary>
        /// Lets the commands go, for one control.
        /// </summary>
        public static void Destroy()
        {
            if (count > 0) count--;
        }
        #endregion
    }
}
