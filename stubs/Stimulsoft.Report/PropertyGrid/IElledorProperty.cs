// Stand-in for the report engine: the contract of an editor row of the designer's property grid.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// An editor row of the property grid: shows the value of a property of the selected objects.
    /// </summary>
    public interface IElledorProperty
    {
    }
}
