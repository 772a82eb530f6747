using Windows.UI.Xaml;

namespace Stimulsoft.Report.Viewer.RT
{
    public sealed partial class ElledorViewerControl
    {
        #region Handlers
        /// <summary>
        /// While the viewer is shown, it prints (when IntegratePrintToTheSettingsPane) and shares its report.
        /// </summary>
        private void ThisLoaded(object sender, RoutedEventArgs e)
        {
            // Registered on Loaded and removed on Unloaded, so only a viewer that is on screen
            // answers print and share requests. RegisterShare ignores a second call.
            if (this.IntegratePrintToTheSettingsPane) this.RegisterPrintingToTheSettingsPane();
            this.RegisterShare();
        }

        private void ThisUnloaded(object sender, RoutedEventArgs e)
        {
            this.UnregisterPrintingToTheSettingsPane();
            this.UnregisterShare();
        }
        #endregion
    }
}
