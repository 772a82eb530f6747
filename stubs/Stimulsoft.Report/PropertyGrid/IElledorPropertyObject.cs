// Stand-in for the report engine: the contract of a property object of the designer's property grid.
namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// Describes one property of a component and creates the editor row that shows it in the property grid.
    /// </summary>
    public interface IElledorPropertyObject
    {
        ElledorPropertyObjectId ObjectId { get; set; }

        IElledorProperty GetProperty(IElledorPropertyGrid propertyGrid, object[] objs);
    }
}
