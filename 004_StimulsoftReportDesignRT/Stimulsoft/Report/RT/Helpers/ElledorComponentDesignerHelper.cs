using System;
using System.Collections.Generic;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.RT.Components.Design;

namespace Stimulsoft.Report.RT.Helpers
{
    /// <summary>
    /// Finds the designer of a component: the class Elledor{Kind}Designer of Stimulsoft.Report.Design.RT.Components of
    /// its kind or, when its kind has none, of the nearest kind it derives from (ElledorComponentDesigner at last).
    /// One designer of each kind is made and kept until Collect.
    /// </summary>
    internal static class ElledorComponentDesignerHelper
    {
        #region Fields
        private const string DesignersNamespace = "Stimulsoft.Report.Design.RT.Components.";

        private static readonly Dictionary<Type, ElledorComponentDesigner> designers = new Dictionary<Type, ElledorComponentDesigner>();
        #endregion

        #region Methods
        /// <summary>
        /// Returns the designer of the component, bound to the given designer (kept from the last call when null).
        /// </summary>
        public static ElledorComponentDesigner GetComponentDesigner(IElledorDesignerBase designer, ElledorComponent component)
        {
            ElledorComponentDesigner componentDesigner;
            // The cache is keyed by the exact type. Two kinds that resolve to the same designer
            // class still get separate instances.
            if (!designers.TryGetValue(component.GetType(), out componentDesigner))
            {
                var designerType = typeof(ElledorComponentDesigner);
                var assembly = designerType.Assembly;
                // Only simple type names are matched, in the assembly of ElledorComponentDesigner.
                // A same-named class that is not a designer is passed over. If nothing matches up
                // to object, the base designer is used.
                for (var type = component.GetType(); type != null; type = type.BaseType)
                {
                    var found = assembly.GetType(DesignersNamespace + type.Name + "Designer");
                    if (found != null && designerType.IsAssignableFrom(found))
                    {
                        designerType = found;
                        break;
                    }
                }

                // A designer class needs a public parameterless constructor.
                componentDesigner = (ElledorComponentDesigner)Activator.CreateInstance(designerType);
                designers[component.GetType()] = componentDesigner;
            }

            // The instance is shared by all components of the type, so binding it here rebinds it
            // for all of them.
            if (designer != null) componentDesigner.Designer = designer;
            return componentDesigner;
        }

        /// <summary>
        /// Forgets the designers made.
        /// </summary>
        public static void Collect()
        {
            // Designers made after this have no Designer until a call passes one that is not null.
            designers.Clear();
        }
        #endregion
    }
}
