using Stimulsoft.Report.Design.RT.Ribbon;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.Panels
{
    /// <summary>
    /// The designer's main menu: the ribbon (ElledorRibbon2013MainMenu) in the top app bar of the page that hosts the
    /// designer (in the designer itself when no page hosts it). The ribbon refreshes while the app bar is open; an
    /// open app bar pushes the designer's content down.
    /// </summary>
    internal sealed class ElledorMainMenuPanelService : ElledorPanelService
    {
        #region Fields
        /// <summary>
        /// Hosted either in the top app bar of the page that hosts the designer or beside the
        /// designer's root grid; see DesignerControlLoaded.
        /// </summary>
        internal readonly AppBar topAppBar;
        internal readonly ElledorRibbon2013MainMenu mainMenu;
        #endregion

        #region Methods
        public override void OnActivate()
        {
            base.OnActivate();
            // The ribbon is rebuilt only when it has been flagged as stale, so opening the app bar
            // does not refresh it every time.
            if (this.mainMenu.needRefreshPanel) this.mainMenu.RefreshRibbon();
        }

        public override void Localize()
        {
            this.mainMenu.Localize();
        }
        #endregion

        #region Handlers
        private void DesignerControlLoaded(object sender, RoutedEventArgs e)
        {
            // Runs once; later Loaded events must not attach the app bar a second time.
            this.DesignerControl.Loaded -= this.DesignerControlLoaded;

            DependencyObject parent = this.DesignerControl;
            while (parent != null && !(parent is Page)) parent = VisualTreeHelper.GetParent(parent);

            var page = parent as Page;
            // A page that already has its own top app bar keeps it, and the designer falls back to
            // hosting the bar itself.
            if (page != null && page.TopAppBar == null)
            {
                page.TopAppBar = this.topAppBar;
                return;
            }

            var root = this.DesignerControl.rootGrid;
            // The root grid is detached first, because a XAML element can have only one parent and
            // is about to become a child of the new grid.
            this.DesignerControl.Content = null;
            this.DesignerControl.Content = new Grid { Children = { root, this.topAppBar } };
        }

        private void TopAppBarOpened(object sender, object e)
        {
            this.DesignerControl.StateChangeIsOpenRootMainAppBar(true);
            this.OnActivate();
        }

        private void TopAppBarClosed(object sender, object e)
        {
            this.DesignerControl.StateChangeIsOpenRootMainAppBar(false);
            this.OnDeactivate();
        }
        #endregion

        #region Constructor
        public ElledorMainMenuPanelService(ElledorDesignerControl designerControl)
            : base(designerControl)
        {
            this.mainMenu = new ElledorRibbon2013MainMenu(designerControl, this);
            this.topAppBar = new AppBar
            {
                Content = this.mainMenu,
                VerticalAlignment = VerticalAlignment.Top,
                IsSticky = true
            };
            this.topAppBar.Opened += this.TopAppBarOpened;
            this.topAppBar.Closed += this.TopAppBarClosed;
            designerControl.Loaded += this.DesignerControlLoaded;

            // A pinned ribbon starts open. The open state and activation are applied directly here
            // rather than left to the Opened handler.
            this.topAppBar.IsOpen = this.mainMenu.RootTabControl.IsPin;
            if (this.topAppBar.IsOpen)
            {
                designerControl.StateChangeIsOpenRootMainAppBar(true);
                this.IsActivate = true;
            }
        }
        #endregion
    }
}
