using STNavigate.Common;
using Stimulsoft.Report;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace STNavigate
{
    
    public sealed partial class ReportViewer : Page
    {
        private NavigationHelper navigationHelper;
        private ObservableDictionary defaultViewModel;

        /// <summary>
        /// This can be changed to a strongly typed view model.
        /// </summary>
        public ObservableDictionary DefaultViewModel
        {
            get { return this.defaultViewModel; }
        }

        /// <summary>
        /// NavigationHelper is used on each page to aid in navigation and 
        /// process lifetime management
        /// </summary>
        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        private void ReportViewer_Loaded(object sender, RoutedEventArgs e)
        {
            LoadReport();
        }

        private async void LoadReport()
        {
            var report = new ElledorReport();
            var file = await Windows.ApplicationModel.Package.Current.InstalledLocation.GetFileAsync("Report1.mrt");

            if (file != null)
            {
                await report.LoadAsync(file);
                report.RegBusinessObject("People", "Person", new Person());
                await report.RenderAsync();
                this.reportViewer.Report = report;
            }
        }

        #region NavigationHelper registration


        private void navigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
        }

        private void navigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
        }

        /// <summary>
        /// Populates the page with content passed during navigation. Any saved state is also
        /// provided when recreating a page from a prior session.
        /// </summary>
        /// <param name="e">Provides data for navigation methods and event
        /// handlers that cannot cancel the navigation request.</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            navigationHelper.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            navigationHelper.OnNavigatedFrom(e);
        }

        #endregion
    }
}
