// Stand-in for the report engine: what the objects that the property grid shows besides components (series, lines,
// strips, styles) share.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stimulsoft.Report.RT.PropertyGrid
{
    internal static class ElledorPropertyGridObjectHelper
    {
        #region Methods
        /// <summary>
        /// Returns the kind of an object: the kind named as its class, else the nearest base class's.
        /// </summary>
        public static ElledorComponentId GetComponentId(object obj)
        {
            ElledorComponentId id;
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                if (Enum.TryParse(type.Name, out id)) return id;
            }
            throw new NotSupportedException(obj.GetType().Name);
        }

        /// <summary>
        /// Adds property objects at the end of a category, which is added when missing.
        /// </summary>
        public static void Add(Dictionary<ElledorPropertyCategories, IElledorPropertyObject[]> properties,
            ElledorPropertyCategories category, params IElledorPropertyObject[] items)
        {
            IElledorPropertyObject[] existing;
            properties[category] = properties.TryGetValue(category, out existing) ? existing.Concat(items).ToArray() : items;
        }
        #endregion
    }
}
