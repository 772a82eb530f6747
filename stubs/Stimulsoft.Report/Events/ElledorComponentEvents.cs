// Stand-in for the report engine: the events of a component (their scripts kept as text; no script engine).
namespace Stimulsoft.Report.Events
{
    /// <summary>
    /// The event that gets a component's tool tip.
    /// </summary>
    public class ElledorGetToolTipEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event that gets a component's hyperlink.
    /// </summary>
    public class ElledorGetHyperlinkEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event that gets a component's tag.
    /// </summary>
    public class ElledorGetTagEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event that gets a component's bookmark.
    /// </summary>
    public class ElledorGetBookmarkEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event raised before a component is printed.
    /// </summary>
    public class ElledorBeforePrintEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event raised after a component is printed.
    /// </summary>
    public class ElledorAfterPrintEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event that gets the report a component drills down to.
    /// </summary>
    public class ElledorGetDrillDownReportEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event raised when a component is clicked.
    /// </summary>
    public class ElledorClickEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event raised when a component is double-clicked.
    /// </summary>
    public class ElledorDoubleClickEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event raised when the pointer enters a component.
    /// </summary>
    public class ElledorMouseEnterEvent : ElledorEvent
    {
    }

    /// <summary>
    /// The event raised when the pointer leaves a component.
    /// </summary>
    public class ElledorMouseLeaveEvent : ElledorEvent
    {
    }
}
