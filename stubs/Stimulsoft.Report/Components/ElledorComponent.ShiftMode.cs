// Stand-in for the report engine: the members of a component that the designer's property grid edits besides those
// the component holds for the other parts.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorComponent
    {
        #region Properties
        /// <summary>
        /// Gets or sets how the component moves when the components above it grow or shrink.
        /// </summary>
        public ElledorShiftMode ShiftMode { get; set; } = ElledorShiftMode.IncreasingSize | ElledorShiftMode.DecreasingSize;
        #endregion
    }
}
