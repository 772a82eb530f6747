// Stand-in for the report engine: the PDF export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorPdfExportService : ElledorExportService
    {
        #region Methods
        public Task ExportPdfAsync(ElledorReport report, StorageFile file, ElledorPdfExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
