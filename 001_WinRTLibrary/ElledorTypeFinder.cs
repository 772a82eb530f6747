using System;
using System.Reflection;

namespace Stimulsoft.Base
{
    /// <summary>
    /// Finds types by name and tells whether a type is, derives from or implements another.
    /// </summary>
    public static class ElledorTypeFinder
    {
        #region Methods
        /// <summary>
        /// Returns whether a type is the base type, derives from it or implements it.
        /// </summary>
        public static bool FindType(Type type, Type baseType)
        {
            // A null on either side gives false rather than throwing. The same type, a base class
            // and an implemented interface all match.
            return type != null && baseType != null && baseType.GetTypeInfo().IsAssignableFrom(type.GetTypeInfo());
        }

        /// <summary>
        /// Returns the type of a full name (an assembly-qualified name too), looked for in every loaded assembly;
        /// null when no assembly has it.
        /// </summary>
        public static Type GetType(string typeName)
        {
            if (string.IsNullOrEmpty(typeName)) return null;

            // Type.GetType returns null for a name it cannot find, so the loop below handles what
            // it misses.
            var type = Type.GetType(typeName);
            if (type != null) return type;

            // Assemblies are searched in the order the domain returns them. The first match wins
            // when two assemblies hold the name.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName);
                if (type != null) return type;
            }
            return null;
        }
        #endregion
    }
}
