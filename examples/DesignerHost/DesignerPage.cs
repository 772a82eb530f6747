using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT;
using Windows.UI.Xaml.Controls;

namespace DesignerHost
{
    /// <summary>
    /// The part a program that hosts the report designer plays: a page that creates ElledorDesignerControl, hands it a
    /// report (here a new one with one page) and shows it. An app navigates its frame to this page.
    /// </summary>
    public sealed class DesignerPage : Page
    {
        #region Constructor
        public DesignerPage()
        {
            var report = new ElledorReport();
            report.Pages.Add(new ElledorPage(report));

            var designer = new ElledorDesignerControl();
            designer.Report = report;
            this.Content = designer;
        }
        #endregion
    }
}
