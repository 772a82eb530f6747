// Stand-in for the report engine: a series of a chart.
namespace Stimulsoft.Report.Chart
{
    public interface IElledorSeries
    {
        ElledorChart Chart { get; set; }

        /// <summary>
        /// Gets the title of the series as the chart shows it.
        /// </summary>
        string CoreTitle { get; }

        ElledorSeriesInteraction Interaction { get; set; }
    }
}
