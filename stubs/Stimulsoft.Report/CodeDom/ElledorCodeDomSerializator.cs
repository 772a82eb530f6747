// Stand-in for the report engine: how the code of a report writes a type (the stand-in writes C# and has no code
// generation).
using System;
using System.Collections.Generic;

namespace Stimulsoft.Report.CodeDom
{
    public static class ElledorCodeDomSerializator
    {
        #region Fields
        private static readonly Dictionary<Type, string> CSharpNames = new Dictionary<Type, string>
        {
            { typeof(object), "object" }, { typeof(string), "string" }, { typeof(bool), "bool" }, { typeof(char), "char" },
            { typeof(byte), "byte" }, { typeof(sbyte), "sbyte" }, { typeof(short), "short" }, { typeof(ushort), "ushort" },
            { typeof(int), "int" }, { typeof(uint), "uint" }, { typeof(long), "long" }, { typeof(ulong), "ulong" },
            { typeof(float), "float" }, { typeof(double), "double" }, { typeof(decimal), "decimal" }
        };
        #endregion

        #region Methods
        /// <summary>
        /// Returns the name of the type as the report's language writes it: its keyword for a built-in type, else its
        /// name.
        /// </summary>
        public static string ConvertTypeToString(Type type, ElledorReportLanguageType language)
        {
            if (type == null) return null;
            string name;
            // This stub ignores the language and always gives C# keywords, unlike the engine,
            // which writes the names of the report's own language.
            return CSharpNames.TryGetValue(type, out name) ? name : type.Name;
        }
        #endregion
    }
}
