// Stand-in for the report engine: the side of its container that a component is docked to.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The side of its container that a component is docked to (None: not docked; Fill: the whole container).
    /// </summary>
    public enum ElledorDockStyle
    {
        Left,
        Right,
        Top,
        Bottom,
        None,
        Fill
    }
}
