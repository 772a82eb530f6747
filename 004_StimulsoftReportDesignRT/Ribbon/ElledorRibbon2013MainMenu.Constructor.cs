/*
 * Builds the ribbon's main menu: fills the font name and size lists, keeps the designer control
 * and menu panel service, restores the root tab control's pin state, and hooks Loaded.
 */
using Stimulsoft.Base.Drawing;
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
            // The combo boxes exist only after InitializeComponent, so they are filled after it.
            foreach (var name in ElledorFontHelper.GetSystemFonts()) this.cbFont.Items.Add(name);
            foreach (var size in ElledorFontHelper.GetSizesFont()) this.cbFontSize.Items.Add(size);
            this.designerControl = designerControl;
            this.parantService = parantService;
            // When no stored pin state exists, the root tab control starts pinned.
            this.RootTabControl.IsPin = ElledorSettings.GetBool("DesignerRT", "RootTabControlIsPin", true);
            this.Loaded += this.ThisLoaded;
        }
        #endregion
    }
}
