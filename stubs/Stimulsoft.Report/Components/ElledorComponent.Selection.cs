// Stand-in for the report engine: the selection state of a component that the designer keeps on it.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorComponent
    {
        #region Properties
        /// <summary>
        /// Gets or sets the tick at which the component was selected (the designer orders the selection by it).
        /// </summary>
        public int SelectionTick { get; set; }

        /// <summary>
        /// Gets or sets whether the component shifts (how it shifts: ShiftMode).
        /// </summary>
        public bool Shift { get; set; }
        #endregion
    }
}
