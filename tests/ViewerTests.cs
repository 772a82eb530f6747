using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Stimulsoft.Base;
using Stimulsoft.Helper.RT.Localization;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Viewer.RT;
using Stimulsoft.Report.Viewer.RT.Find;
using Stimulsoft.Report.Viewer.RT.Helpers;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the viewer (Stimulsoft.Report.Viewer.RT) through its code that creates no WinRT object, on reports of
    /// the engine's stand-in: the pages it shows, bookmarks, find and the interactions.
    /// </summary>
    public class ViewerTests
    {
        #region Helpers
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
            await report.RenderAsync();
            return report;
        }

        private static ElledorComponent Rendered(ElledorReport report, string name)
        {
            return ElledorViewerHelper.GetComponentsOnPages(report).First(c => c.Name == name);
        }
        #endregion

        [Fact]
        public async Task RenderedPagesGivePageNofMAndClampedPages()
        {
            var report = await LoadRenderedReportAsync();
            await ElledorLocalizationHelper.LoadDefaulLocalizationAsync();

            // The drill-down page is left out of the rendering.
            Assert.Equal(2, report.GetTotalRenderedPageCount());
            Assert.Equal("Page 1 of 2", ElledorViewerHelper.GetPageNofM(report.CurrentPrintPage, report.GetTotalRenderedPageCount()));
            Assert.Equal("Page 2 of 2", ElledorViewerHelper.GetPageNofM(1, 2));
            Assert.Equal(string.Empty, ElledorViewerHelper.GetPageNofM(0, 0));

            Assert.Equal(1, ElledorViewerHelper.ClampPageIndex(5, 2));
            Assert.Equal(0, ElledorViewerHelper.ClampPageIndex(-1, 2));
            Assert.Equal(1, ElledorViewerHelper.ClampPageIndex(1, 2));
        }

        [Fact]
        public async Task BookmarksPointToTheirComponentAndPage()
        {
            var report = await LoadRenderedReportAsync();

            var totals = report.Bookmark.Bookmarks.Single(b => b.Text == "Totals");
            var found = ElledorViewerHelper.FindBookmarkComponent(report, new[] { report.Bookmark, totals });
            Assert.Equal("Total", found.Name);
            Assert.Equal(1, report.RenderedPages.IndexOf(found.Page));

            // A bookmark without a component's Guid is found by the texts from the root down.
            var byText = ElledorViewerHelper.FindBookmarkComponent(report,
                new[] { new ElledorBookmark("Sales", null), new ElledorBookmark("Summary", null) });
            Assert.Equal("Title", byText.Name);
        }

        [Fact]
        public async Task FindMovesOverTheRenderedComponents()
        {
            var report = await LoadRenderedReportAsync();
            var find = new ElledorFindHelper();

            var first = find.Find(report, 0, "sales", false, false, true);
            Assert.Equal(new[] { "Title", "Total" }, find.FindedComponents.Select(c => c.Name));
            Assert.Equal("Title", first.Name);
            Assert.Equal(ElledorHighlightState.Active, first.HighlightState);

            var next = find.Find(report, 0, "sales", false, false, true);
            Assert.Equal("Total", next.Name);
            Assert.Equal(ElledorHighlightState.Show, first.HighlightState);
            Assert.Equal("Title", find.Find(report, 1, "sales", false, false, true).Name);

            Assert.Equal("Title", find.Find(report, 0, "Sales", true, false, true).Name);
            Assert.Single(find.FindedComponents);
            Assert.Null(find.Find(report, 0, "sale", false, true, true));

            find.CloseFind(report);
            Assert.Equal(ElledorHighlightState.Hide, first.HighlightState);
        }

        [Fact]
        public async Task InteractionsChangeTheStatesThatTheRenderingUses()
        {
            var report = await LoadRenderedReportAsync();

            // Collapsing: a click collapses the band (its components are not rendered), another expands it.
            var band = (ElledorContainer)Rendered(report, "DataBand1");
            bool forceRender = false;
            ElledorViewerContentInternalPresenter.ProcessInteractionCollapsing(band, report, band.Page, band, ref forceRender);
            Assert.True(forceRender);
            Assert.Equal(true, ((ElledorHashtable)report.InteractionCollapsingStates["DataBand1"])[0]);
            await report.RenderAsync();
            Assert.Empty(((ElledorContainer)Rendered(report, "DataBand1")).Components);

            band = (ElledorContainer)Rendered(report, "DataBand1");
            ElledorViewerContentInternalPresenter.ProcessInteractionCollapsing(band, report, band.Page, band, ref forceRender);
            await report.RenderAsync();
            Assert.Single(((ElledorContainer)Rendered(report, "DataBand1")).Components);

            // Sorting: a click sorts the band by the column, ascending, then descending.
            var header = Rendered(report, "Header");
            forceRender = false;
            ElledorViewerContentInternalPresenter.ProcessInteractionSorting(header, report, header.Page, header, ref forceRender);
            Assert.True(forceRender);
            var dataBand = (ElledorDataBand)report.GetComponentByName("DataBand1");
            Assert.Equal(new[] { "ASC", "Name" }, dataBand.Sort);
            ElledorViewerContentInternalPresenter.ProcessInteractionSorting(header, report, header.Page, header, ref forceRender);
            Assert.Equal(new[] { "DESC", "Name" }, dataBand.Sort);

            // Drill-down: the interaction points to the skipped page, which a copy of the report renders alone.
            var more = Rendered(report, "More");
            Assert.Same(report.Pages[2], more.Interaction.DrillDownPage);
            var copy = (ElledorReport)await report.CloneAsync();
            foreach (ElledorPage page in copy.Pages)
            {
                page.Enabled = page.Name == "Details";
                page.Skip = false;
            }
            await copy.RenderAsync();
            Assert.Equal("DetailText", Assert.Single(ElledorViewerHelper.GetComponentsOnPages(copy)).Name);
        }
    }
}
