using System.Linq;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Viewer.RT.Export;
using Xunit;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the viewer's export pages through their code that creates no WinRT object: the exports the export page
    /// offers.
    /// </summary>
    public class ViewerExportTests
    {
        [Fact]
        public void ExportPageGroupsTheEnabledExportsByCategoryInOrder()
        {
            var groups = ElledorExportData.GetGroupsByCategory();

            Assert.Equal(new[] { "Documents", "Web", "Text", "Spreadsheets", "Data" }, groups.Select(g => g.Key));
            // Data is the last group and holds only CSV and DBF, in that order.
            Assert.Equal(new[] { ElledorExportFormat.Csv, ElledorExportFormat.Dbf }, groups.Last().Select(i => i.Service.ExportFormat));

            var dbf = groups.Last().Last().Service;
            // ServiceEnabled stays set for every later call of GetGroupsByCategory. It is restored
            // in finally so that a failed assertion does not leave DBF disabled.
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
