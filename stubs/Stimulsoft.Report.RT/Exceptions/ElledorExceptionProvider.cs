// Stand-in for the report engine (Stimulsoft.Report.RT): shows an error to the user.
using System;
using Windows.UI.Popups;

namespace Stimulsoft.Report.RT.Exceptions
{
    public static class ElledorExceptionProvider
    {
        #region Methods
        /// <summary>
        /// Shows the message of an exception in a dialog.
        /// </summary>
        public static async void Show(Exception exception)
        {
            await new MessageDialog(exception.Message, exception.GetType().Name).ShowAsync();
        }
        #endregion
    }
}
