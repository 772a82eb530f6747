// Stand-in for the report engine: what a click on a series does.
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Chart
{
    public class ElledorSeriesInteraction
    {
        #region Properties
        public bool DrillDownEnabled { get; set; }

        public string DrillDownPageGuid { get; set; }

        public ElledorPage DrillDownPage { get; set; }

        /// <summary>
        /// Gets or sets the series whose interaction this is.
        /// </summary>
        public ElledorSeries ParentSeries { get; set; }

        /// <summary>
        /// Gets the chart of the series.
        /// </summary>
        public ElledorComponent ParentComponent
        {
            get
            {
                return this.ParentSeries != null ? this.ParentSeries.Chart : null;
            }
        }
        #endregion
    }
}
