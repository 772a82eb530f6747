// Stand-in for the report engine: the types a data column may have, with their names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// A type offered for a column: the type, its full name and its short name.
    /// </summary>
    public class ElledorTypeWrapper
    {
        #region Fields
        /// <summary>
        /// The simple types and their short names.
        /// </summary>
        private static readonly (Type Type, string Name)[] simpleTypes =
        {
            (typeof(bool), "bool"), (typeof(byte), "byte"), (typeof(byte[]), "byte[]"), (typeof(char), "char"),
            (typeof(DateTime), "DateTime"), (typeof(decimal), "decimal"), (typeof(double), "double"), (typeof(Guid), "Guid"),
            (typeof(short), "short"), (typeof(int), "int"), (typeof(long), "long"), (typeof(System.Drawing.Image), "Image"),
            (typeof(object), "object"), (typeof(sbyte), "sbyte"), (typeof(float), "float"), (typeof(string), "string"),
            (typeof(TimeSpan), "TimeSpan"), (typeof(ushort), "ushort"), (typeof(uint), "uint"), (typeof(ulong), "ulong")
        };

        /// <summary>
        /// The simple types, by their short names (string is the 16th, at index 15).
        /// </summary>
        public static readonly Type[] SimpleTypes = simpleTypes.Select(simple => simple.Type).ToArray();
        #endregion

        #region Properties
        public Type Type { get; private set; }

        /// <summary>
        /// Gets the full name of the type (Type.ToString()).
        /// </summary>
        public string TypeStr
        {
            get
            {
                return this.Type.ToString();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a wrapper for each simple type and for its nullable type, the simple types first.
        /// </summary>
        public static ElledorTypeWrapper[] GetTypeWrappers()
        {
            var wrappers = new List<ElledorTypeWrapper>();
            foreach (Type type in SimpleTypes)
            {
                wrappers.Add(new ElledorTypeWrapper(type));
            }
            foreach (Type type in SimpleTypes)
            {
                if (type.IsValueType) wrappers.Add(new ElledorTypeWrapper(typeof(Nullable<>).MakeGenericType(type)));
            }
            return wrappers.ToArray();
        }

        /// <summary>
        /// Returns the short name of a type ("int?" for a nullable int); its full name when it has none.
        /// </summary>
        public static string ToString(Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null) return ToString(underlying) + "?";

            foreach (var simple in simpleTypes)
            {
                if (simple.Type == type) return simple.Name;
            }
            return type.ToString();
        }

        public override string ToString()
        {
            return ToString(this.Type);
        }
        #endregion

        #region Constructors
        public ElledorTypeWrapper(Type type)
        {
            this.Type = type;
        }
        #endregion
    }
}
