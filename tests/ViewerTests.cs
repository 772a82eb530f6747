/*
 * Loads a small three-page report from an XML string, renders it, and checks find and interactive
 * sorting on the rendered result. Both tests build a fresh report through LoadRenderedReportAsync,
 * so no state passes between them. The find test drives one ElledorFindHelper through repeated
 * calls, while the sorting test calls the presenter's sorting handler twice on one header.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Viewer.RT;
using Stimulsoft.Report.Viewer.RT.Find;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the viewer (Stimulsoft.Report.Viewer.RT) through its code that creates no WinRT object, on reports of
    /// the engine's stand-in: find and the sorting interaction.
    /// </summary>
    public class ViewerTests
    {
        #region Helpers
        /// <summary>
        /// Only Title ("Sales report") and Total ("Total sales") contain "sales", which the find
        /// assertions rely on; Header carries the SortingColumn the sorting test clicks.
        /// </summary>
        private const string ReportXml =
            "<ElledorReport ReportName=\"Sales\">" +
            "  <Page Name=\"Page1\">" +
            "    <Component Type=\"Text\" Name=\"Title\" Text=\"Sales report\" X=\"0\" Y=\"0\" Width=\"400\" Height=\"40\" Bookmark=\"Summary\" />" +
            "    <Component Type=\"DataBand\" Name=\"DataBand1\" X=\"0\" Y=\"50\" Width=\"700\" Height=\"30\" Collapsing=\"true\">" +
            "      <Component Type=\"Text\" Name=\"Header\" Text=\"Name\" X=\"0\" Y=\"0\" Width=\"200\" Height=\"30\" SortingColumn=\"DataBand1.Name\" />" +
            "    </Component>" +
            "  </Page>" +
            "  <Page Name=\"Page2\">" +
            "    <Component Type=\"Text\" Name=\"Total\" Text=\"Total sales\" X=\"0\" Y=\"0\" Width=\"200\" Height=\"30\" Bookmark=\"Totals\" />" +
            "    <Component Type=\"Text\" Name=\"More\" Text=\"Details\" X=\"0\" Y=\"40\" Width=\"200\" Height=\"30\" DrillDownPage=\"Details\" />" +
            "  </Page>" +
            "  <Page Name=\"Details\">" +
            "    <Component Type=\"Text\" Name=\"DetailText\" Text=\"Sales by month\" X=\"0\" Y=\"0\" Width=\"200\" Height=\"30\" />" +
            "  </Page>" +
            "</ElledorReport>";

        private static async Task<ElledorReport> LoadRenderedReportAsync()
        {
            var report = new ElledorReport();
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(ReportXml)))
            {
                await report.LoadAsync(stream);
            }
            // Both tests read rendered components, so rendering runs only after loading has
            // completed.
            await report.RenderAsync();
            return report;
        }
        #endregion

        [Fact]
        public async Task FindMovesOverTheRenderedComponents()
        {
            var report = await LoadRenderedReportAsync();
            // One helper is reused because it keeps the found list and current match between
            // calls.
            var find = new ElledorFindHelper();

            var first = find.Find(report, 0, "sales", false, false, true);
            Assert.Equal(new[] { "Title", "Total" }, find.FindedComponents.Select(c => c.Name));
            Assert.Equal("Title", first.Name);
            Assert.Equal(ElledorHighlightState.Active, first.HighlightState);

            // Repeating the same search advances to the next match and demotes the previous one
            // from Active to Show.
            var next = find.Find(report, 0, "sales", false, false, true);
            Assert.Equal("Total", next.Name);
            Assert.Equal(ElledorHighlightState.Show, first.HighlightState);
            Assert.Equal("Title", find.Find(report, 1, "sales", false, false, true).Name);

            // With the fourth argument true, "Total sales" has a lower-case s, so only Title
            // matches "Sales".
            Assert.Equal("Title", find.Find(report, 0, "Sales", true, false, true).Name);
            Assert.Single(find.FindedComponents);
            // With the fifth argument true, "sale" occurs only inside the word "sales", so nothing
            // matches and Find returns null.
            Assert.Null(find.Find(report, 0, "sale", false, true, true));

            find.CloseFind(report);
            Assert.Equal(ElledorHighlightState.Hide, first.HighlightState);
        }

        [Fact]
        public async Task SortingInteractionSortsTheBandAscendingThenDescending()
        {
            var report = await LoadRenderedReportAsync();
            var header = report.RenderedPages[0].GetComponents().First(c => c.Name == "Header");
            // Starting false lets the assertion prove the handler set it.
            bool forceRender = false;

            // SortingColumn "DataBand1.Name" becomes the band's Sort {"ASC", "Name"}: direction
            // first, band prefix dropped.
            ElledorViewerContentInternalPresenter.ProcessInteractionSorting(header, report, header.Page, header, ref forceRender);
            Assert.True(forceRender);
            var dataBand = (ElledorDataBand)report.GetComponentByName("DataBand1");
            Assert.Equal(new[] { "ASC", "Name" }, dataBand.Sort);
            // A second click on the same column flips the direction to DESC.
            ElledorViewerContentInternalPresenter.ProcessInteractionSorting(header, report, header.Page, header, ref forceRender);
            Assert.Equal(new[] { "DESC", "Name" }, dataBand.Sort);
        }
    }
}
