// Stand-in for the report engine: the Excel export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorExcelExportService : ElledorExportService
    {
        #region Methods
        public Task ExportExcelAsync(ElledorReport report, StorageFile file, ElledorExcelExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
