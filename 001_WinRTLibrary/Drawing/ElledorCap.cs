using Windows.UI;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The end of a line: its form, colour and size.
    /// </summary>
    public class ElledorCap
    {
        #region Properties
        /// <summary>
        /// A new cap is style None, opaque black, 10 by 10 and filled.
        /// </summary>
        public ElledorCapStyle Style { get; set; }

        public Color Color { get; set; } = Color.FromArgb(255, 0, 0, 0);

        public double Width { get; set; } = 10;

        public double Height { get; set; } = 10;

        public bool Fill { get; set; } = true;
        #endregion
    }
}
