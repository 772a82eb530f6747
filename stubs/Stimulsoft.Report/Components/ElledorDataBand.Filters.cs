// Stand-in for the report engine: the filters of a data band (kept, not applied).
namespace Stimulsoft.Report.Components
{
    public partial class ElledorDataBand : IElledorFilter, IElledorSort
    {
        #region Properties
        public ElledorFiltersCollection Filters { get; set; } = new ElledorFiltersCollection();

        public ElledorFilterMode FilterMode { get; set; }

        public bool FilterOn { get; set; } = true;
        #endregion
    }
}
