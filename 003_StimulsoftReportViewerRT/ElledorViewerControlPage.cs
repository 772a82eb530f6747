using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Viewer.RT
{
    /// <summary>
    /// The first page of the viewer's frame: it shows the viewer's content presenter (the report's pages) and, as its
    /// top app bar, the viewer's ribbon. The viewer's other pages (bookmarks, page size) are navigated to from it.
    /// </summary>
    internal sealed partial class ElledorViewerControlPage : Page
    {
        #region Constructor
        public ElledorViewerControlPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Every navigation here must pass the ElledorViewerControl as the parameter, or the cast
        /// throws. The page takes over the viewer's existing presenter and its app bar instead of
        /// building new ones.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var viewerControl = (ElledorViewerControl)e.Parameter;
            var presenter = viewerControl.viewerPresenter;
            this.Content = presenter;
            this.TopAppBar = presenter.topAppBar;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // A XAML element can have only one parent, so both are detached here.
            base.OnNavigatedFrom(e);

            // The presenter and its app bar go to the page that shows them next.
            this.TopAppBar = null;
            this.Content = null;
        }
        #endregion
    }
}
