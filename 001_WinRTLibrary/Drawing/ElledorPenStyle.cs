namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The dash style of a line or a border.
    /// </summary>
    public enum ElledorPenStyle
    {
        /// <summary>
        /// Solid is 0, so an unset style is solid. None is last, not the default.
        /// </summary>
        Solid,
        Dash,
        DashDot,
        DashDotDot,
        Dot,
        Double,
        None
    }
}
