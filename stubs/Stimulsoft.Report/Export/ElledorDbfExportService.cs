// Stand-in for the report engine: the DBF export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorDbfExportService : ElledorExportService
    {
        #region Methods
        public Task ExportDbfAsync(ElledorReport report, StorageFile file, ElledorDbfExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
