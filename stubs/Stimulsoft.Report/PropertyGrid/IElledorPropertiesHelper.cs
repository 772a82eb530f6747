// Stand-in for the report engine: the contract of the designer's list of property objects.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// Creates the property objects that the components list in GetProperties (the designer's ElledorPropertiesHelper
    /// implements it).
    /// </summary>
    public partial interface IElledorPropertiesHelper
    {
        IElledorPropertyObject Name();

        IElledorPropertyObject Alias();

        IElledorPropertyObject Left();

        IElledorPropertyObject Top();

        IElledorPropertyObject Width();

        IElledorPropertyObject Height();

        IElledorPropertyObject Brush();

        IElledorPropertyObject Border();

        IElledorPropertyObject Enabled();

        IElledorPropertyObject Text();

        IElledorPropertyObject Editable();

        IElledorPropertyObject CheckBoxValues();

        IElledorPropertyObject Orientation();

        IElledorPropertyObject Margins();

        IElledorPropertyObject SegmentPerWidth();

        IElledorPropertyObject SegmentPerHeight();
    }
}
