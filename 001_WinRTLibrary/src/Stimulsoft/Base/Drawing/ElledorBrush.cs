namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// The base class of the brushes of a report (ElledorEmptyBrush, ElledorSolidBrush, ElledorHatchBrush,
    /// ElledorGradientBrush, ElledorGlareBrush, ElledorGlassBrush). A brush only describes the fill;
    /// it is turned into a WinRT brush when it is drawn.
    /// </summary>
    public abstract class ElledorBrush
    {
    }
}
