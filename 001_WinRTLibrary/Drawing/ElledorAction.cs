namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// What a pointer action on a component does in the designer: the part of the component under the pointer
    /// (a resize handle, its edge, its body) and so what dragging it does.
    /// </summary>
    public enum ElledorAction
    {
        None,
        SelectRectangle,
        Move,
        Resize,
        ResizeLeft,
        ResizeTop,
        ResizeTopLeft,
        ResizeTopRight,
        ResizeBottomLeft,
        ResizeWidth,
        ResizeHeight,
        ResizeTable,
        Stretch,
        DataBand,
        FooterBand,
        CrossBand,

        // The parts the designers name, each the drag the select tool does for it.
        Select = Move,
        MoveComponent = Move,
        ResizeBottomRight = Resize,
        ResizeRight = ResizeWidth,
        ResizeBottom = ResizeHeight
    }
}
