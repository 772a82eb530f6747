// Stand-in for the report engine: the Excel 2007 export (no export engine: it writes the texts of the rendered pages).
using System.Threading.Tasks;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    public class ElledorExcel2007ExportService : ElledorExportService
    {
        #region Methods
        public Task ExportExcelAsync(ElledorReport report, StorageFile file, ElledorExcel2007ExportSettings settings)
        {
            return ExportTextAsync(report, file, settings);
        }
        #endregion
    }
}
