// Stand-in for the report engine (Stimulsoft.Helper.RT): the chooser of the language of the user interface. The
// stand-in has one language, the one loaded at start, and shows it.
using Stimulsoft.Helper.RT.MessageBox;

namespace Stimulsoft.Helper.RT.Localization
{
    public static class ElledorLocalizationsControl
    {
        #region Methods
        /// <summary>
        /// Shows the languages the user interface can take.
        /// </summary>
        public static async void Show()
        {
            await ElledorMessageBox.ShowAsync("English", "Language", ElledorMessageBoxButton.OK);
        }
        #endregion
    }
}
