// Stand-in for the report engine: the PowerPoint 2007 export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorPpt2007ExportService : ElledorExportService
    {
        #region Methods
        public Task ExportPowerPointAsync(ElledorReport report, StorageFile file, ElledorPpt2007ExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
