// Stand-in for the report engine: the base of the report's components, between the service and the component.
using Stimulsoft.Base.Services;

namespace Stimulsoft.Report
{
    /// <summary>
    /// The base of the objects of a report that the engine registers as services (the components).
    /// </summary>
    public abstract class ElledorBase : ElledorService
    {
    }
}
