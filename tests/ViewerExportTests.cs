using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Viewer.RT.Export;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the viewer's export pages through their code that creates no WinRT object: the exports the export page
    /// offers, and an export through the engine stand-in's service with the page range a setup page gives.
    /// </summary>
    public class ViewerExportTests
    {
        #region Helpers
        private static async Task<ElledorReport> LoadRenderedReportAsync(int pageCount)
        {
            var xml = new StringBuilder("<ElledorReport ReportName=\"Sales\">");
            for (int index = 1; index <= pageCount; index++)
            {
                xml.Append("<Page Name=\"Page" + index + "\"><Component Type=\"Text\" Name=\"Text" + index + "\" Text=\"Text of page " + index +
                    "\" X=\"0\" Y=\"0\" Width=\"200\" Height=\"30\" /></Page>");
            }
            xml.Append("</ElledorReport>");

            var report = new ElledorReport();
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml.ToString())))
            {
                await report.LoadAsync(stream);
            }
            await report.RenderAsync();
            return report;
        }

        /// <summary>
        /// Exports the report as the export page's Txt item does, with the page range a setup page's
        /// ElledorPagesRangeControl builds, and returns the numbers of the exported pages.
        /// </summary>
        private static async Task<string> ExportPagesAsync(ElledorRangeType rangeType, string pageRanges, int currentPage)
        {
            var report = await LoadRenderedReportAsync(6);
            var item = ElledorExportData.GetGroupsByCategory().SelectMany(g => g).First(i => i.Service.ExportFormat == ElledorExportFormat.Txt);
            var settings = new ElledorTxtExportSettings { PageRange = new ElledorPagesRange(rangeType, pageRanges, currentPage) };

            using (var stream = new MemoryStream())
            {
                item.Service.ExportTo(report, stream, settings);
                var lines = Encoding.UTF8.GetString(stream.ToArray()).Split('\n').Select(l => l.Trim());
                return string.Join(",", lines.Where(l => l.StartsWith("Page ")).Select(l => l.Substring(5)));
            }
        }
        #endregion

        [Fact]
        public async Task ExportWritesTheTextsOfTheChosenPages()
        {
            var report = await LoadRenderedReportAsync(3);
            var item = ElledorExportData.GetGroupsByCategory().SelectMany(g => g).First(i => i.Service.ExportFormat == ElledorExportFormat.Txt);

            using (var stream = new MemoryStream())
            {
                item.Service.ExportTo(report, stream, new ElledorTxtExportSettings { PageRange = new ElledorPagesRange(ElledorRangeType.Pages, "1,3", 0) });
                string text = Encoding.UTF8.GetString(stream.ToArray()).Replace("\r\n", "\n");

                Assert.Equal("Page 1\nText of page 1\nPage 3\nText of page 3\n", text);
            }
        }

        [Theory]
        [InlineData(ElledorRangeType.All, "", 0, "1,2,3,4,5,6")]
        [InlineData(ElledorRangeType.CurrentPage, "", 2, "3")]
        [InlineData(ElledorRangeType.Pages, "1,3-5", 0, "1,3,4,5")]
        [InlineData(ElledorRangeType.Pages, " 5-3 , 2,3", 0, "2,3,4,5")]
        [InlineData(ElledorRangeType.Pages, "2,x,4-,1-2-3,5-9,0", 0, "2,5,6")]
        [InlineData(ElledorRangeType.Pages, "", 0, "")]
        public async Task PageRangeChoosesThePagesToExport(ElledorRangeType rangeType, string pageRanges, int currentPage, string expected)
        {
            Assert.Equal(expected, await ExportPagesAsync(rangeType, pageRanges, currentPage));
        }

        [Fact]
        public void ExportPageGroupsTheEnabledExportsByCategoryInOrder()
        {
            var groups = ElledorExportData.GetGroupsByCategory();

            Assert.Equal(new[] { "Documents", "Web", "Text", "Spreadsheets", "Data" }, groups.Select(g => g.Key));
            Assert.Equal(new[] { ElledorExportFormat.Csv, ElledorExportFormat.Dbf }, groups.Last().Select(i => i.Service.ExportFormat));

            var dbf = groups.Last().Last().Service;
            dbf.ServiceEnabled = false;
            try
            {
                Assert.DoesNotContain(ElledorExportData.GetGroupsByCategory().SelectMany(g => g), i => i.Service == dbf);
            }
            finally
            {
                dbf.ServiceEnabled = true;
            }
        }
    }
}
