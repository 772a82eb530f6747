// Stand-in for the report engine's helper library (Stimulsoft.Helper.RT): a message box (a WinRT message dialog).
using System;
using System.Threading.Tasks;
using Stimulsoft.Base.Localization;
using Windows.UI.Popups;

namespace Stimulsoft.Helper.RT.MessageBox
{
    public static class ElledorMessageBox
    {
        #region Methods
        /// <summary>
        /// Shows a message with buttons and returns the button the user chose.
        /// </summary>
        public static async Task<ElledorMessageBoxResult> ShowAsync(string text, string caption, ElledorMessageBoxButton button = ElledorMessageBoxButton.OK)
        {
            var dialog = new MessageDialog(text, caption);
            switch (button)
            {
                case ElledorMessageBoxButton.OK:
                    Add(dialog, "Ok", ElledorMessageBoxResult.OK);
                    break;

                case ElledorMessageBoxButton.YesNo:
                    Add(dialog, "Yes", ElledorMessageBoxResult.Yes);
                    Add(dialog, "No", ElledorMessageBoxResult.No);
                    break;

                case ElledorMessageBoxButton.YesNoCancel:
                    Add(dialog, "Yes", ElledorMessageBoxResult.Yes);
                    Add(dialog, "No", ElledorMessageBoxResult.No);
                    Add(dialog, "Cancel", ElledorMessageBoxResult.Cancel);
                    break;
            }
            dialog.DefaultCommandIndex = 0;
            dialog.CancelCommandIndex = (uint)dialog.Commands.Count - 1;

            IUICommand command = await dialog.ShowAsync();
            return command != null && command.Id is ElledorMessageBoxResult ? (ElledorMessageBoxResult)command.Id : ElledorMessageBoxResult.None;
        }

        private static void Add(MessageDialog dialog, string key, ElledorMessageBoxResult result)
        {
            dialog.Commands.Add(new UICommand(ElledorLocalization.GetEx("Buttons", key), null, result));
        }
        #endregion
    }
}
