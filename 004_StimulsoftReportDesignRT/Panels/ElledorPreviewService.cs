/*
 * Preview panel service. Its constructor creates a ribbon main tab tagged with the service and
 * adds it to the designer's main menu. Localize writes the tab header in upper case and relabels
 * the preview page's shared designer button. Activating sets the base flag first and then
 * navigates the designer to the preview page, passing the designer control as the parameter.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Preview;

namespace Stimulsoft.Report.Design.RT.Panels
{
    internal sealed class ElledorPreviewService : ElledorPanelService
    {
        internal readonly RibbonMainTabControlItem tabItemPreview;

        public ElledorPreviewService(ElledorDesignerControl designerControl)
            : base(designerControl)
        {
            var tabItemPreview = new RibbonMainTabControlItem();
            tabItemPreview.Tag = this;
            this.tabItemPreview = tabItemPreview;
            this.DesignerControl.MainMenuPanelService.mainMenu.AddRibbonlTab(this.tabItemPreview);
        }

        public override void Localize()
        {
            this.tabItemPreview.Header = ElledorLocalization.Get("FormDesigner", "Preview").ToUpper();

            ElledorPreviewPage.LocalizeInternal();
        }

        public override void OnActivate()
        {
            base.OnActivate();

            this.DesignerControl.Navigate(typeof(ElledorPreviewPage), this.DesignerControl);
        }
    }
}
