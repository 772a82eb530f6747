// Stand-in for the report engine: the pages of a report.
using System.Collections.ObjectModel;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A list of pages that belong to a report.
    /// </summary>
    public partial class ElledorPagesCollection : Collection<ElledorPage>
    {
        #region Fields
        private readonly ElledorReport report;
        #endregion

        #region Methods
        protected override void InsertItem(int index, ElledorPage item)
        {
            if (this.report != null) item.Report = this.report;
            base.InsertItem(index, item);
        }
        #endregion

        #region Constructor
        public ElledorPagesCollection(ElledorReport report)
        {
            this.report = report;
        }
        #endregion
    }
}
