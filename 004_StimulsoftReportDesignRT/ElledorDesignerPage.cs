using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Design.RT
{
    /// <summary>
    /// The page of the designer's frame that shows the current page of the report (an ElledorPageViewControl). The
    /// designer navigates to it with itself as the parameter whenever it takes a report.
    /// </summary>
    internal sealed class ElledorDesignerPage : ElledorPageBase
    {
        #region Fields
        /// <summary>
        /// Whether a designer page is shown (not covered by the preview or an editor page).
        /// </summary>
        internal static bool isActive;

        private ElledorDesignerControl designerControl;
        #endregion

        #region Methods
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Only an ElledorDesignerControl may be passed as the navigation parameter; any other
            // object throws InvalidCastException here.
            this.designerControl = (ElledorDesignerControl)e.Parameter;
            // The designer learns its page and isActive is set before the report is built, so both
            // already hold during BuildReport and Refresh.
            this.designerControl.CurrentDesignerPage = this;
            isActive = true;

            this.designerControl.PagesPanelService.BuildReport(this);
            this.designerControl.Refresh();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // isActive is static, so leaving any designer page clears it for all of them.
            isActive = false;
        }
        #endregion
    }
}
