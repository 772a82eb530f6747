// Stand-in for the report engine: the HTML export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorHtmlExportService : ElledorExportService
    {
        #region Methods
        public Task ExportHtmlAsync(ElledorReport report, StorageFile file, ElledorHtmlExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
