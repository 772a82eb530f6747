namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// What a pointer action on a component does in the designer: the part of the component under the pointer
    /// (a resize handle, its edge, its body) and so what dragging it does.
    /// </summary>
    public enum ElledorAction
    {
        None,
        Select,
        SelectRectangle,
        Move,
        MoveComponent,
        Resize,
        ResizeLeft,
        ResizeRight,
        ResizeTop,
        ResizeBottom,
        ResizeTopLeft,
        ResizeTopRight,
        ResizeBottomLeft,
        ResizeBottomRight,
        ResizeWidth,
        ResizeHeight,
        ResizeTable,
        Stretch,
        DataBand,
        FooterBand,
        CrossBand
    }
}
