using System;

namespace Stimulsoft.Base
{
    /// <summary>
    /// Creates objects of a type given by itself or by its full name.
    /// </summary>
    public static class ElledorActivator
    {
        #region Methods
        /// <summary>
        /// Creates an object of a type with its constructor without arguments.
        /// </summary>
        public static object CreateObject(Type type)
        {
            // Throws when the type is null or has no public parameterless constructor.
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// Creates an object of the type of a full name, looked up in the loaded assemblies.
        /// </summary>
        public static object CreateObject(string typeName)
        {
            // An unknown name gives null from GetType, and CreateInstance then throws rather than
            // returning null.
            return CreateObject(ElledorTypeFinder.GetType(typeName));
        }
        #endregion
    }
}
