// Stand-in for the report engine: what a pointer event on a chart asks of the viewer, and tells it.
using System;
using System.Drawing;

namespace Stimulsoft.Report.Chart
{
    public class ElledorInteractionOptions
    {
        #region Properties
        /// <summary>
        /// Gets or sets the pointer, relative to the part of the chart it is over.
        /// </summary>
        public PointF MousePoint { get; set; }

        /// <summary>
        /// Gets or sets whether the event is repeated by the viewer's timer.
        /// </summary>
        public bool IsRecalled { get; set; }

        /// <summary>
        /// Gets or sets whether the chart changed and must be drawn again.
        /// </summary>
        public bool UpdateContext { get; set; }

        /// <summary>
        /// Gets or sets whether the viewer repeats the event after RecallTime.
        /// </summary>
        public bool RecallEvent { get; set; }

        public TimeSpan RecallTime { get; set; }

        /// <summary>
        /// Gets or sets whether the pointer drags the part of the chart.
        /// </summary>
        public bool DragEnabled { get; set; }

        /// <summary>
        /// Gets or sets the hyperlink the click opens.
        /// </summary>
        public string InteractionHyperlink { get; set; }

        /// <summary>
        /// Gets or sets the point of a series the click hit.
        /// </summary>
        public ElledorSeriesInteractionData SeriesInteractionData { get; set; }
        #endregion
    }
}
