// Stand-in for the report engine: the text export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorTxtExportService : ElledorExportService
    {
        #region Methods
        public Task ExportTxtAsync(ElledorReport report, StorageFile file, ElledorTxtExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
