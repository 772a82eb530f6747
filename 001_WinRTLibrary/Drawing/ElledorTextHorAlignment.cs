namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// How a text stands across its component.
    /// </summary>
    public enum ElledorTextHorAlignment
    {
        /// <summary>
        /// Left is 0, the default. Width is the member ElledorHorAlignment lacks.
        /// </summary>
        Left,
        Center,
        Right,
        Width
    }
}
