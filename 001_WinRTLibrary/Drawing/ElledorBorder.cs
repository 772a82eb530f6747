using Windows.UI;
using Windows.UI.Xaml;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The border of a component or a page: its sides, size and colour.
    /// </summary>
    public partial class ElledorBorder
    {
        #region Properties
        /// <summary>
        /// Gets or sets the sides that are drawn.
        /// </summary>
        public ElledorBorderSides Side { get; set; }

        /// <summary>
        /// Gets or sets the size of the border.
        /// </summary>
        public double Size { get; set; }

        /// <summary>
        /// Gets or sets the colour of the border.
        /// </summary>
        public Color Color { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the thickness of the drawn sides, each of the given size.
        /// </summary>
        public Thickness ToBorderThickness(double size)
        {
            // Thickness takes left, top, right and bottom in that order. The argument is used
            // rather than Size. Side Top | Left with size 2 gives (2, 2, 0, 0).
            return new Thickness(
                (this.Side & ElledorBorderSides.Left) != 0 ? size : 0,
                (this.Side & ElledorBorderSides.Top) != 0 ? size : 0,
                (this.Side & ElledorBorderSides.Right) != 0 ? size : 0,
                (this.Side & ElledorBorderSides.Bottom) != 0 ? size : 0);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a border with no side drawn, of size 1, black.
        /// </summary>
        public ElledorBorder()
            : this(ElledorBorderSides.None, 1, Color.FromArgb(255, 0, 0, 0))
        {
        }

        /// <summary>
        /// The values are stored as given.
        /// </summary>
        public ElledorBorder(ElledorBorderSides side, double size, Color color)
        {
            this.Side = side;
            this.Size = size;
            this.Color = color;
        }
        #endregion
    }
}
