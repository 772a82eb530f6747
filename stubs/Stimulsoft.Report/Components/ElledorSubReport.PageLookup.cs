// Stand-in for the report engine: finding the sub-report that shows a page.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorSubReport
    {
        #region Methods
        /// <summary>
        /// Returns the sub-report of the page's report whose SubReportPage is the page, or null.
        /// </summary>
        public static ElledorSubReport GetSubReportForPage(ElledorPage page)
        {
            if (page == null || page.Report == null) return null;
            foreach (ElledorPage reportPage in page.Report.Pages)
            {
                foreach (ElledorComponent comp in reportPage.GetComponents())
                {
                    var subReport = comp as ElledorSubReport;
                    if (subReport != null && subReport.SubReportPage == page) return subReport;
                }
            }
            return null;
        }
        #endregion
    }
}
