// Stand-in for the report engine: the order of the pages of an opened report.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorPagesCollection
    {
        #region Methods
        /// <summary>
        /// Puts the pages in the order of their priority; the stand-in's pages have none and keep their order.
        /// </summary>
        public void SortByPriority()
        {
        }
        #endregion
    }
}
