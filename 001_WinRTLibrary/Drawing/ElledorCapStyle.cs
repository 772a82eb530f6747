namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The form of the end of a line.
    /// </summary>
    public enum ElledorCapStyle
    {
        /// <summary>
        /// None is 0, the value of an unset Style.
        /// </summary>
        None,
        Arrow,
        Open,
        Stealth,
        Diamond,
        Square,
        Oval
    }
}
