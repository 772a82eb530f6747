// Stand-in for the report engine: the series of a chart.
using System.Collections.ObjectModel;

namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// The series of a chart; a series added to it belongs to the chart.
    /// </summary>
    public class ElledorSeriesCollection : Collection<IElledorSeries>
    {
        #region Fields
        private readonly ElledorChart chart;
        #endregion

        #region Methods
        protected override void InsertItem(int index, IElledorSeries item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
        }
        #endregion

        #region Constructor
        public ElledorSeriesCollection(ElledorChart chart)
        {
            this.chart = chart;
        }
        #endregion
    }
}
