namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The horizontal alignment of a component's content.
    /// </summary>
    public enum ElledorHorAlignment
    {
        /// <summary>
        /// Left is 0, the value of an unset field.
        /// </summary>
        Left,
        Center,
        Right
    }
}
