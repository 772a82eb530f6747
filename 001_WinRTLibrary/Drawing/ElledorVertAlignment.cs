namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// How a content stands down its component.
    /// </summary>
    public enum ElledorVertAlignment
    {
        /// <summary>
        /// Top is 0, the value of an unset field.
        /// </summary>
        Top,
        Center,
        Bottom
    }
}
