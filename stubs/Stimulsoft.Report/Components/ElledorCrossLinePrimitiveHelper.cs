// Stand-in for the report engine: keeps the cross primitives of a page and their start and end points together.
using System.Collections.Generic;

namespace Stimulsoft.Report.Components
{
    public static class ElledorCrossLinePrimitiveHelper
    {
        #region Methods
        /// <summary>
        /// Removes, from the components and the containers among them, the start and end points whose cross
        /// primitive is gone.
        /// </summary>
        public static void RemoveIncorrectLinesFromContainer(ElledorComponentsCollection components)
        {
            var all = new ElledorComponentsCollection();
            ElledorContainer.AddComponents(components, all);

            var guids = new HashSet<string>();
            foreach (var comp in all)
            {
                guids.Add(comp.Guid);
            }

            foreach (var comp in all)
            {
                var point = comp as ElledorPointPrimitive;
                if (point != null && !guids.Contains(point.ReferenceToGuid) && comp.Parent != null)
                    comp.Parent.Components.Remove(comp);
            }
        }
        #endregion
    }
}
