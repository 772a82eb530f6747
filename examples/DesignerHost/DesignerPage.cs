using Stimulsoft.Report;
using Stimulsoft.Report.Design.RT;
using Windows.UI.Xaml.Controls;

namespace DesignerHost
{
    /// <summary>
    /// The part a program that hosts the report designer plays: a page that creates ElledorDesignerControl, hands it a
    /// report (here a new one, which has one page) and shows it; File > Exit goes back. An app navigates its frame to this page.
    /// </summary>
    public sealed class DesignerPage : Page
    {
        #region Constructor
        public DesignerPage()
        {
            var report = new ElledorReport();
            var designer = new ElledorDesignerControl();
            designer.Report = report;
            designer.Exit += this.DesignerExit;
            this.Content = designer;
        }
        #endregion

        #region Handlers
        private void DesignerExit(object sender, System.EventArgs e)
        {
            if (this.Frame != null && this.Frame.CanGoBack) this.Frame.GoBack();
        }
        #endregion
    }
}
