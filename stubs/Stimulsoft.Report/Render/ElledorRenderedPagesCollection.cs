// Stand-in for the report engine: the rendered pages of a report.
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Render
{
    /// <summary>
    /// The pages that rendering a report made (or that a document holds).
    /// </summary>
    public class ElledorRenderedPagesCollection : ElledorPagesCollection
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the pages are kept on disk and loaded one at a time; the stand-in keeps them in memory.
        /// </summary>
        public bool CacheMode { get; set; }
        #endregion

        #region Constructor
        public ElledorRenderedPagesCollection(ElledorReport report)
            : base(report)
        {
        }
        #endregion
    }
}
