// Stand-in for the report engine: the categories under which the designer's property grid groups properties and events.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// A category of the property grid (one expander each).
    /// </summary>
    public enum ElledorPropertyCategories
    {
        Page,
        Columns,
        Data,
        Text,
        TextAdditional,
        Check,
        Image,
        Position,
        Appearance,
        Behavior,
        Design,
        Navigation,
        ValueEvents,
        NavigationEvents,
        PrintEvents,
        MouseEvents,
        RenderEvents,
        ExportEvents
    }
}
