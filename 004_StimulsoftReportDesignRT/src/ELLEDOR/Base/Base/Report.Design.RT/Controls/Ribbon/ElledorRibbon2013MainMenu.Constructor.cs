using Stimulsoft.Controls.RT;
using Stimulsoft.Report.Design.RT.Panels;

namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal sealed partial class ElledorRibbon2013MainMenu
    {
        #region Constructor
        public ElledorRibbon2013MainMenu(ElledorDesignerControl designerControl, ElledorMainMenuPanelService parantService)
        {
            this.InitializeComponent();
            this.designerControl = designerControl;
            this.parantService = parantService;
            this.RootTabControl.IsPin = ElledorSettings.GetBool("DesignerRT", "RootTabControlIsPin", true);
            this.Loaded += this.ThisLoaded;
        }
        #endregion
    }
}
