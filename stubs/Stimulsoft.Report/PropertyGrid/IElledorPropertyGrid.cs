// Stand-in for the report engine: the contract of the designer's property grid, as its editor rows call it.
using Stimulsoft.Report.Design;

namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// The property grid of the designer, as its property objects and editor rows see it.
    /// </summary>
    public interface IElledorPropertyGrid
    {
        /// <summary>
        /// Gets the designer that shows the grid (its rows open their editors on it).
        /// </summary>
        IElledorDesignerBase DesignerControl { get; }

        /// <summary>
        /// Gets the property objects that the components list in GetProperties.
        /// </summary>
        IElledorPropertiesHelper PropertiesHelper { get; }

        /// <summary>
        /// Raises ChangeValue after a value was written to the selected objects.
        /// </summary>
        void OnChangeValue();

        /// <summary>
        /// Shows a written value in the designer: the page, the selected components, the grid or the selection.
        /// </summary>
        void UpdateReport(bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool updateSelection);
    }
}
