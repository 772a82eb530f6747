// Stand-in for the report engine (Stimulsoft.Report.RT): the store of the images that components draw.
using System.Threading.Tasks;

namespace Stimulsoft.Report.RT.Helpers
{
    public static class ElledorReportImagesStore
    {
        #region Methods
        /// <summary>
        /// Loads the images of the store; the stand-in draws no images, so there is nothing to load.
        /// </summary>
        public static Task InitStoreAsync()
        {
            return Task.CompletedTask;
        }
        #endregion
    }
}
