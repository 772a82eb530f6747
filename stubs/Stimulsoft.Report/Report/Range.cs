// Stand-in for the report engine: a range value (From, To) of a variable, and its kinds by the type of its ends.
namespace Stimulsoft.Report
{
    /// <summary>
    /// A range of values of a variable; each kind derives from it directly.
    /// </summary>
    public abstract partial class Range
    {
        #region Properties
        public object FromObject { get; set; }

        public object ToObject { get; set; }
        #endregion

        #region Constructor
        protected Range(object from, object to)
        {
            this.FromObject = from;
            this.ToObject = to;
        }
        #endregion
    }

    public partial class ByteRange : Range
    {
        public ByteRange(byte from, byte to)
            : base(from, to)
        {
        }
    }

    public partial class CharRange : Range
    {
        public CharRange(char from, char to)
            : base(from, to)
        {
        }
    }

    public partial class DateTimeRange : Range
    {
        public DateTimeRange(System.DateTime from, System.DateTime to)
            : base(from, to)
        {
        }
    }

    public partial class DecimalRange : Range
    {
        public DecimalRange(decimal from, decimal to)
            : base(from, to)
        {
        }
    }

    public partial class DoubleRange : Range
    {
        public DoubleRange(double from, double to)
            : base(from, to)
        {
        }
    }

    public partial class FloatRange : Range
    {
        public FloatRange(float from, float to)
            : base(from, to)
        {
        }
    }

    public partial class GuidRange : Range
    {
        public GuidRange(System.Guid from, System.Guid to)
            : base(from, to)
        {
        }
    }

    public partial class IntRange : Range
    {
        public IntRange(int from, int to)
            : base(from, to)
        {
        }
    }

    public partial class LongRange : Range
    {
        public LongRange(long from, long to)
            : base(from, to)
        {
        }
    }

    public partial class ShortRange : Range
    {
        public ShortRange(short from, short to)
            : base(from, to)
        {
        }
    }

    public partial class StringRange : Range
    {
        public StringRange(string from, string to)
            : base(from, to)
        {
        }
    }

    public partial class TimeSpanRange : Range
    {
        public TimeSpanRange(System.TimeSpan from, System.TimeSpan to)
            : base(from, to)
        {
        }
    }
}
