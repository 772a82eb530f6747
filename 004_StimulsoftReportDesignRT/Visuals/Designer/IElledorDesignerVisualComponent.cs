using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.Visuals.Designer
{
    /// <summary>
    /// A visual of the designer's page that shows one component of the report.
    /// </summary>
    internal interface IElledorDesignerVisualComponent
    {
        #region Properties
        /// <summary>
        /// Gets the component the visual shows.
        /// </summary>
        ElledorComponent Component { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the component's highlight state (the pointer over it).
        /// </summary>
        void UpdateHighlightState();

        /// <summary>
        /// Moves the visual to the component's place.
        /// </summary>
        void UpdatePosition();

        /// <summary>
        /// Moves and sizes the visual to the component's rectangle.
        /// </summary>
        void UpdateClientRectangle();

        /// <summary>
        /// Draws the component again, the old content cleared first when asked.
        /// </summary>
        void UpdateContent(bool clear);
        #endregion
    }
}
