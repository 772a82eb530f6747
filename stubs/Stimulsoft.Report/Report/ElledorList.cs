// Stand-in for the report engine: a list value of a variable, and its kinds by the type of its elements.
using System;
using System.Collections.Generic;

namespace Stimulsoft.Report
{
    /// <summary>
    /// A list value that takes its elements as objects.
    /// </summary>
    public interface IElledorList
    {
        void AddElement(object value);
    }

    /// <summary>
    /// A list value of elements of type T.
    /// </summary>
    public abstract class ElledorList<T> : List<T>, IElledorList
    {
        #region Methods
        /// <summary>
        /// Adds a value as an element of type T: a value of another number type is converted; an empty element (an
        /// empty array, as an empty char item gives) adds nothing.
        /// </summary>
        public void AddElement(object value)
        {
            var array = value as Array;
            if (array != null && array.Length == 0) return;

            this.Add(value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T)));
        }
        #endregion
    }

    public class BoolList : ElledorList<bool>
    {
    }

    public class ByteList : ElledorList<byte>
    {
    }

    public class CharList : ElledorList<char>
    {
    }

    public class DateTimeList : ElledorList<DateTime>
    {
    }

    public class DecimalList : ElledorList<decimal>
    {
    }

    public class DoubleList : ElledorList<double>
    {
    }

    public class FloatList : ElledorList<float>
    {
    }

    public class GuidList : ElledorList<Guid>
    {
    }

    public class IntList : ElledorList<int>
    {
    }

    public class LongList : ElledorList<long>
    {
    }

    public class ShortList : ElledorList<short>
    {
    }

    public class StringList : ElledorList<string>
    {
    }

    public class TimeSpanList : ElledorList<TimeSpan>
    {
    }
}
