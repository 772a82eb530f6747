namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
    /// <summary>
    /// The editor of one kind of brush in PropertyGridBrushControl: builds the brush from its fields.
    /// </summary>
    internal interface IElledorPropertyGridBrushControl
    {
        /// <summary>
        /// Builds the brush from the fields and hands it to the brush control (which raises BrushChanged).
        /// </summary>
        void SetNewBrush();
    }
}
