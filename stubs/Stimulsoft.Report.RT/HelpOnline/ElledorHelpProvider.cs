// Stand-in for the report engine (Stimulsoft.Report.RT): opens a page of the product's online user manual.
using System;
using System.Threading.Tasks;
using Windows.System;

namespace Stimulsoft.Report.RT.HelpOnline
{
    public static class ElledorHelpProvider
    {
        #region Properties
        /// <summary>
        /// Gets the address that the pages of the user manual are relative to.
        /// </summary>
        public static string HelpUrl { get; } = "https://www.stimulsoft.com/en/documentation/online/";
        #endregion

        #region Methods
        /// <summary>
        /// Opens the given page of the user manual in the browser.
        /// </summary>
        public static async Task ShowHelpViewerAsync(string page)
        {
            await Launcher.LaunchUriAsync(new Uri(HelpUrl + page));
        }
        #endregion
    }
}
