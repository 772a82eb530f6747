namespace Stimulsoft.Base
{
    /// <summary>
    /// The store of items that an object of a report keeps beside its properties (the XAML type information of the
    /// designer lists it; nothing in the product reads or fills it yet, so it holds no members).
    /// </summary>
    public class ElledorRepositoryItems
    {
    }
}
