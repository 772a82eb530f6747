// Stand-in for the report engine: the CSV export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorCsvExportService : ElledorExportService
    {
        #region Methods
        public Task ExportCsvAsync(ElledorReport report, StorageFile file, ElledorCsvExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
