// Stand-in for the report engine: the identifiers of the events that the designer's property grid shows.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// Identifies an event of a component in the property grid (the name of the component's event property).
    /// </summary>
    public enum ElledorPropertyEventId
    {
        AfterPrintEvent,
        BeforePrintEvent,
        BeginRenderEvent,
        ClickEvent,
        ColumnBeginRenderEvent,
        ColumnEndRenderEvent,
        DoubleClickEvent,
        EndRenderEvent,
        ExportedEvent,
        ExportingEvent,
        GetBarCodeEvent,
        GetBookmarkEvent,
        GetCheckedEvent,
        GetCollapsedEvent,
        GetDrillDownReportEvent,
        GetExcelSheetEvent,
        GetExcelValueEvent,
        GetHyperlinkEvent,
        GetImageDataEvent,
        GetImageURLEvent,
        GetTagEvent,
        GetToolTipEvent,
        GetValueEvent,
        GetZipCodeEvent,
        MouseEnterEvent,
        MouseLeaveEvent,
        PrintedEvent,
        PrintingEvent,
        RenderingEvent
    }
}
