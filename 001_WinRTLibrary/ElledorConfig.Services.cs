using System.Collections.Generic;
using Stimulsoft.Base.Services;

namespace Stimulsoft.Base
{
    /// <summary>
    /// The services that the product's libraries register, found by the kind they are loaded for.
    /// </summary>
    public static partial class ElledorConfig
    {
        #region Fields
        /// <summary>
        /// A plain Dictionary, so registering and reading from several threads at once needs
        /// outside locking.
        /// </summary>
        private static readonly Dictionary<ElledorLoadServiceType, List<ElledorService>> services = new Dictionary<ElledorLoadServiceType, List<ElledorService>>();
        #endregion

        #region Methods
        /// <summary>
        /// Registers a service for a kind of loading.
        /// </summary>
        public static void AddService(ElledorLoadServiceType type, ElledorService service)
        {
            List<ElledorService> list;
            // The first service of a kind creates its list. Adding the same service twice lists it
            // twice.
            if (!services.TryGetValue(type, out list)) services[type] = list = new List<ElledorService>();
            list.Add(service);
        }

        /// <summary>
        /// Returns the services registered for a kind of loading, in the order they were registered.
        /// </summary>
        public static List<ElledorService> GetServices(ElledorLoadServiceType type)
        {
            List<ElledorService> list;
            // A copy, so a caller's changes never reach the registry. An unregistered kind gives
            // an empty list, never null.
            return services.TryGetValue(type, out list) ? new List<ElledorService>(list) : new List<ElledorService>();
        }
        #endregion
    }
}
