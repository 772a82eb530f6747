using Stimulsoft.Controls.RT;

namespace Stimulsoft.Report.Viewer.RT.Ribbon
{
    internal sealed partial class ElledorRibbon2013MainMenu
    {
        #region Constructor
        /// <summary>
        /// Initializes the ribbon of a viewer; the ribbon stays pinned (or not) as the user left it.
        /// </summary>
        public ElledorRibbon2013MainMenu(ElledorViewerControl viewerControl, ElledorViewerContentInternalPresenter viewerPresenter)
        {
            this.viewerControl = viewerControl;
            this.viewerPresenter = viewerPresenter;

            InitializeComponent();
            // Pin state defaults to true. RootTabControlPinChecked writes it back under the same
            // section and key.
            this.RootTabControl.IsPin = ElledorSettings.GetBool("ViewerRT", "RootTabControlIsPin", true);
        }
        #endregion
    }
}
