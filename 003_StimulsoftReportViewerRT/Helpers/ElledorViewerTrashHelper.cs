namespace Stimulsoft.Report.Viewer.RT.Helpers
{
    public static class ElledorViewerTrashHelper
    {
        #region Methods
        /// <summary>
        /// Releases the shared go-to-page popup so it is rebuilt on its next use.
        /// </summary>
        public static void Collect()
        {
            ElledorGotoPageControl.Collect();
        }
        #endregion
    }
}
