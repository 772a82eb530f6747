// Stand-in for the report engine (Stimulsoft.Report.RT): the store of the images of indicators (icon sets).
using System.Threading.Tasks;

namespace Stimulsoft.Report.RT.Helpers
{
    public static class ElledorIndicatorsImagesStore
    {
        #region Methods
        /// <summary>
        /// Loads the images of the store; the stand-in draws no indicators, so there is nothing to load.
        /// </summary>
        public static Task InitStoreAsync()
        {
            return Task.CompletedTask;
        }
        #endregion
    }
}
