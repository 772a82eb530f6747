// Stand-in for the report engine: the Word 2007 export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorWord2007ExportService : ElledorExportService
    {
        #region Methods
        public Task ExportWordAsync(ElledorReport report, StorageFile file, ElledorWord2007ExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
