using System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Controls.RT.Helpers
{
    internal static class ElledorWindowHelper
    {
        #region Methods
        /// <summary>
        /// Occurs when a window is closed.
        /// </summary>

        public static event EventHandler Closed;
        /// <summary>
        /// Raised with the window as sender and null event args, so handlers must not read the
        /// args. Static, so handlers stay attached until removed.
        /// </summary>
        internal static void InvokeClosed(ElledorWindow window)
        {
            if (Closed != null)
                Closed(window, null);
        }

		
        /// <summary>
        /// Occurs when a window is opened.
        /// </summary>

        public static event EventHandler Opened;
        internal static void InvokeOpened(ElledorWindow window)
        {
            if (Opened != null)
                Opened(window, null);
        }


        #endregion
    }
}
