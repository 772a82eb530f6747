// Stand-in for the report engine: the interaction of a band.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The interaction of a band: a click collapses (or expands) it, or selects it.
    /// </summary>
    public partial class ElledorBandInteraction : ElledorInteraction
    {
        #region Properties
        public bool CollapsingEnabled { get; set; }

        public bool SelectionEnabled { get; set; }
        #endregion
    }
}
