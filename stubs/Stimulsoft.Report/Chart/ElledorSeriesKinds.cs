// Stand-in for the report engine: the kinds of series a chart can have (plain data: no chart engine).
namespace Stimulsoft.Report.Chart
{
    /// <summary>
    /// A series whose points have an open, close, low and high value.
    /// </summary>
    public interface IElledorFinancialSeries
    {
    }

    /// <summary>
    /// A series whose points have a start and an end value.
    /// </summary>
    public interface IElledorRangeSeries
    {
    }

    #region Columns and bars
    public class ElledorClusteredColumnSeries : ElledorSeries { }

    public class ElledorStackedColumnSeries : ElledorSeries { }

    public class ElledorFullStackedColumnSeries : ElledorStackedColumnSeries { }

    public class ElledorClusteredBarSeries : ElledorClusteredColumnSeries { }

    public class ElledorStackedBarSeries : ElledorStackedColumnSeries { }

    public class ElledorFullStackedBarSeries : ElledorStackedBarSeries { }
    #endregion

    #region Lines and areas
    /// <summary>
    /// A series drawn as a line through its points, with markers.
    /// </summary>
    public class ElledorBaseLineSeries : ElledorSeries
    {
        public IElledorMarker Marker { get; set; } = new ElledorMarker();

        public IElledorLineMarker LineMarker { get; set; } = new ElledorLineMarker();
    }

    public class ElledorLineSeries : ElledorBaseLineSeries { }

    public class ElledorSplineSeries : ElledorLineSeries { }

    public class ElledorSteppedLineSeries : ElledorLineSeries { }

    public class ElledorAreaSeries : ElledorLineSeries { }

    public class ElledorSplineAreaSeries : ElledorSplineSeries { }

    public class ElledorSteppedAreaSeries : ElledorSteppedLineSeries { }

    /// <summary>
    /// A series drawn as a line stacked on the series before it, with markers.
    /// </summary>
    public class ElledorStackedBaseLineSeries : ElledorSeries
    {
        public IElledorMarker Marker { get; set; } = new ElledorMarker();

        public IElledorLineMarker LineMarker { get; set; } = new ElledorLineMarker();
    }

    public class ElledorStackedLineSeries : ElledorStackedBaseLineSeries { }

    public class ElledorFullStackedLineSeries : ElledorStackedLineSeries { }

    public class ElledorStackedSplineSeries : ElledorStackedBaseLineSeries { }

    public class ElledorFullStackedSplineSeries : ElledorStackedSplineSeries { }

    public class ElledorStackedAreaSeries : ElledorStackedLineSeries { }

    public class ElledorFullStackedAreaSeries : ElledorStackedAreaSeries { }

    public class ElledorStackedSplineAreaSeries : ElledorStackedSplineSeries { }

    public class ElledorFullStackedSplineAreaSeries : ElledorStackedSplineAreaSeries { }
    #endregion

    #region Ranges
    public class ElledorRangeSeries : ElledorLineSeries, IElledorRangeSeries { }

    public class ElledorSplineRangeSeries : ElledorSplineSeries, IElledorRangeSeries { }

    public class ElledorSteppedRangeSeries : ElledorSteppedLineSeries, IElledorRangeSeries { }

    public class ElledorRangeBarSeries : ElledorClusteredColumnSeries, IElledorRangeSeries { }

    public class ElledorGanttSeries : ElledorClusteredBarSeries, IElledorRangeSeries { }
    #endregion

    #region Scatter
    public class ElledorScatterSeries : ElledorBaseLineSeries { }

    public class ElledorScatterLineSeries : ElledorScatterSeries { }

    public class ElledorScatterSplineSeries : ElledorScatterSeries { }

    public class ElledorBubbleSeries : ElledorScatterSeries { }
    #endregion

    #region Pie, radar, funnel, financial
    public class ElledorPieSeries : ElledorSeries { }

    public class ElledorDoughnutSeries : ElledorPieSeries { }

    /// <summary>
    /// A series drawn on the axes of a radar, with markers.
    /// </summary>
    public class ElledorRadarSeries : ElledorSeries
    {
        public IElledorMarker Marker { get; set; } = new ElledorMarker();
    }

    public class ElledorRadarPointSeries : ElledorRadarSeries { }

    public class ElledorRadarLineSeries : ElledorRadarSeries { }

    public class ElledorRadarAreaSeries : ElledorRadarSeries { }

    public class ElledorFunnelSeries : ElledorSeries { }

    public class ElledorFunnelWeightedSlicesSeries : ElledorFunnelSeries { }

    public class ElledorCandlestickSeries : ElledorSeries, IElledorFinancialSeries { }

    public class ElledorStockSeries : ElledorCandlestickSeries { }
    #endregion
}
