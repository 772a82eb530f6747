// Stand-in for the report engine: an export of a rendered report to a file. No export engine: every export writes
// the texts of the rendered components, page by page, as plain text, whatever the file's format.
using System;
using System.Text;
using System.Threading.Tasks;
using Stimulsoft.Report.Components;
using Windows.Storage;

namespace Stimulsoft.Report.Export
{
    /// <summary>
    /// An export of a rendered report to a file.
    /// </summary>
    public abstract partial class ElledorExportService
    {
        #region Methods
        /// <summary>
        /// Writes the texts of the rendered components to the file, a page after another.
        /// </summary>
        protected static async Task ExportTextAsync(ElledorReport report, StorageFile file, ElledorExportSettings settings)
        {
            await FileIO.WriteTextAsync(file, GetText(report, settings));
        }

        /// <summary>
        /// Returns the texts of the rendered components of the settings' page range, a line each, with a line "Page N"
        /// before each page's.
        /// </summary>
        private static string GetText(ElledorReport report, ElledorExportSettings settings)
        {
            var sb = new StringBuilder();
            foreach (int index in settings.PageRange.GetSelectedPages(report.RenderedPages.Count))
            {
                ElledorPage page = report.RenderedPages[index];
                sb.AppendLine("Page " + (index + 1));
                foreach (ElledorComponent comp in page.GetComponents())
                {
                    var text = comp as IElledorText;
                    if (text != null && text.Text != null && !string.IsNullOrEmpty(text.Text.Value)) sb.AppendLine(text.Text.Value);
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
