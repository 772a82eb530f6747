using System;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The sides of a border that are drawn.
    /// </summary>
    [Flags]
    public enum ElledorBorderSides
    {
        None = 0,
        Top = 1,
        Left = 2,
        Right = 4,
        Bottom = 8,
        /// <summary>
        /// Top | Left | Right | Bottom, 1 + 2 + 4 + 8.
        /// </summary>
        All = 15
    }
}
