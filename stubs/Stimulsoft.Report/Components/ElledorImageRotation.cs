// Stand-in for the report engine: how a component's content (a chart's) is turned.
namespace Stimulsoft.Report.Components
{
    public enum ElledorImageRotation
    {
        None,
        Rotate90CW,
        Rotate90CCW,
        Rotate180,
        FlipHorizontal,
        FlipVertical
    }
}
