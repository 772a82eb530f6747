// Stand-in for the report engine: the base of its typed lists (the components of a container, the conditions of a component).
using System.Collections.ObjectModel;

namespace System.Collections
{
    /// <summary>
    /// A list of items of one type that the engine's collections derive from.
    /// </summary>
    public abstract class CollectionBase<T> : Collection<T>
    {
    }
}
