// Stand-in for the report engine: the kinds of designer that a component is edited with.
namespace Stimulsoft.Report
{
    /// <summary>
    /// The kind of designer that edits a component.
    /// </summary>
    public enum ElledorComponentDesignerType
    {
        Component,
        Chart,
        BarCode,
        Band,
        DataBand,
        EmptyBand,
        GroupHeaderBand,
        Clone,
        SubReport,
        Text,
        HorizontalLinePrimitive,
        Image,
        PointPrimitive,
        RectanglePrimitive,
        VerticalLinePrimitive,
        Page,
        CrossTab
    }
}
