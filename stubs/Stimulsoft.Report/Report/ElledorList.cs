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
        public void AddElement(object value)
        {
            this.Add((T)value);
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
