// Stand-in for the report engine: the contract of an object that the designer's property grid can show.
using System.Collections.Generic;

namespace Stimulsoft.Report.RT.PropertyGrid
{
    /// <summary>
    /// An object the property grid shows: its kind and its property objects by category.
    /// </summary>
    public interface IElledorPropertyGridObject
    {
        ElledorComponentId ComponentId { get; }

        Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> GetProperties(IElledorPropertyGrid propertyGrid, ElledorLevel level);
    }
}
