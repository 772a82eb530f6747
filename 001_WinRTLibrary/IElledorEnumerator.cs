using System.Collections;

namespace Stimulsoft.Base
{
    /// <summary>
    /// An enumerator over the items of the product's collections.
    /// </summary>
    public interface IElledorEnumerator : IEnumerator
    {
    }
}
