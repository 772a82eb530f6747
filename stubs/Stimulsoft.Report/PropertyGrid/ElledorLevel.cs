// Stand-in for the report engine: how many properties the property grid shows.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// The level of the property grid: a component lists fewer properties at a lower level.
    /// </summary>
    public enum ElledorLevel
    {
        Basic,
        Standard,
        Professional
    }
}
