// Stand-in for the report engine (Stimulsoft.Helper.RT): finds the files that the product ships in the application's
// package.
using System;
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Helper.RT.ResourcesHelper
{
    public static class ElledorResourcesStorageHelper
    {
        #region Methods
        /// <summary>
        /// Returns the file at the path in the application's package, or null when the package has none there.
        /// </summary>
        public static async Task<StorageFile> LoadResourceFileAsync(string path)
        {
            try
            {
                return await StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///" + path.TrimStart('/')));
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
