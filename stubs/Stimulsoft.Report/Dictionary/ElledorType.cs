// Stand-in for the report engine: the types a variable may have: a base type taken as a value, a nullable value,
// a list or a range.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Media.Imaging;

namespace Stimulsoft.Report.Dictionary
{
    public enum ElledorTypeMode
    {
        Simple,
        Nullable,
        List,
        Range
    }

    /// <summary>
    /// A base type of a variable and its name.
    /// </summary>
    public class ElledorType
    {
        #region Fields
        private static readonly Type[,] kinds =
        {
            // base type, list type, range type
            { typeof(bool), typeof(BoolList), null },
            { typeof(byte), typeof(ByteList), typeof(ByteRange) },
            { typeof(char), typeof(CharList), typeof(CharRange) },
            { typeof(DateTime), typeof(DateTimeList), typeof(DateTimeRange) },
            { typeof(TimeSpan), typeof(TimeSpanList), typeof(TimeSpanRange) },
            { typeof(decimal), typeof(DecimalList), typeof(DecimalRange) },
            { typeof(double), typeof(DoubleList), typeof(DoubleRange) },
            { typeof(float), typeof(FloatList), typeof(FloatRange) },
            { typeof(Guid), typeof(GuidList), typeof(GuidRange) },
            { typeof(short), typeof(ShortList), typeof(ShortRange) },
            { typeof(int), typeof(IntList), typeof(IntRange) },
            { typeof(long), typeof(LongList), typeof(LongRange) },
            { typeof(string), typeof(StringList), typeof(StringRange) }
        };
        #endregion

        #region Properties
        public string Name { get; private set; }

        public Type Type { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the base types, in the order the designer lists them; an image is a WriteableBitmap.
        /// </summary>
        public static List<ElledorType> GetBaseTypes()
        {
            return new List<ElledorType>
            {
                new ElledorType("string", typeof(string)),
                new ElledorType("float", typeof(float)),
                new ElledorType("double", typeof(double)),
                new ElledorType("decimal", typeof(decimal)),
                new ElledorType("DateTime", typeof(DateTime)),
                new ElledorType("TimeSpan", typeof(TimeSpan)),
                new ElledorType("sbyte", typeof(sbyte)),
                new ElledorType("byte", typeof(byte)),
                new ElledorType("byte[]", typeof(byte[])),
                new ElledorType("short", typeof(short)),
                new ElledorType("ushort", typeof(ushort)),
                new ElledorType("int", typeof(int)),
                new ElledorType("uint", typeof(uint)),
                new ElledorType("long", typeof(long)),
                new ElledorType("ulong", typeof(ulong)),
                new ElledorType("bool", typeof(bool)),
                new ElledorType("char", typeof(char)),
                new ElledorType("Guid", typeof(Guid)),
                new ElledorType("object", typeof(object)),
                new ElledorType("Image", typeof(WriteableBitmap))
            };
        }

        /// <summary>
        /// Returns the type of a base type in a mode: its nullable type, its list or range type; the base type itself
        /// when it has no such type.
        /// </summary>
        public static Type GetTypeFromTypeMode(Type type, ElledorTypeMode typeMode)
        {
            switch (typeMode)
            {
                case ElledorTypeMode.Nullable:
                    return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? typeof(Nullable<>).MakeGenericType(type) : type;

                case ElledorTypeMode.List:
                case ElledorTypeMode.Range:
                    int column = typeMode == ElledorTypeMode.List ? 1 : 2;
                    for (int index = 0; index < kinds.GetLength(0); index++)
                    {
                        if (kinds[index, 0] == type) return kinds[index, column] ?? type;
                    }
                    return type;

                default:
                    return type;
            }
        }

        /// <summary>
        /// Returns the base type of a type and the mode it has it in.
        /// </summary>
        public static Type GetTypeModeFromType(Type type, out ElledorTypeMode typeMode)
        {
            typeMode = ElledorTypeMode.Simple;
            if (type == null) return null;

            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                typeMode = ElledorTypeMode.Nullable;
                return underlying;
            }

            for (int index = 0; index < kinds.GetLength(0); index++)
            {
                if (kinds[index, 1] == type)
                {
                    typeMode = ElledorTypeMode.List;
                    return kinds[index, 0];
                }
                if (kinds[index, 2] == type)
                {
                    typeMode = ElledorTypeMode.Range;
                    return kinds[index, 0];
                }
            }
            return type;
        }

        public override string ToString()
        {
            return this.Name;
        }
        #endregion

        #region Constructors
        public ElledorType(string name, Type type)
        {
            this.Name = name;
            this.Type = type;
        }
        #endregion
    }
}
