using Windows.UI;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The base class of the brushes of a report (ElledorEmptyBrush, ElledorSolidBrush, ElledorHatchBrush,
    /// ElledorGradientBrush, ElledorGlareBrush, ElledorGlassBrush). A brush only describes the fill;
    /// it is turned into a WinRT brush when it is drawn.
    /// </summary>
    public abstract class ElledorBrush
    {
        #region Methods
        /// <summary>
        /// Returns the colour of a brush: a solid or glass brush's colour, a gradient's or glare's start colour, a hatch's
        /// fore colour; transparent for an empty brush or none.
        /// </summary>
        public static Color ToColor(ElledorBrush brush)
        {
            // A null brush fails every cast and falls through to transparent.
            var solid = brush as ElledorSolidBrush;
            if (solid != null) return solid.Color;

            var glass = brush as ElledorGlassBrush;
            if (glass != null) return glass.Color;

            var gradient = brush as ElledorGradientBrush;
            if (gradient != null) return gradient.StartColor;

            var glare = brush as ElledorGlareBrush;
            if (glare != null) return glare.StartColor;

            var hatch = brush as ElledorHatchBrush;
            if (hatch != null) return hatch.ForeColor;

            // Also reached for an empty brush and any brush type not tested above.
            return Colors.Transparent;
        }

        /// <summary>
        /// Returns a copy of the brush (a brush holds only colours and values).
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone keeps the runtime type, so the copy is of the derived brush class.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
