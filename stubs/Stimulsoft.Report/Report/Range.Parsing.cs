// Stand-in for the report engine: what the designer's variable page does with a range: creates an empty one of a
// kind, reads its ends from texts, and reads the nullable ends of a date or time range.
using System;
using System.Globalization;

namespace Stimulsoft.Report
{
    public abstract partial class Range
    {
        #region Properties
        /// <summary>
        /// Gets the type of the ends of the range.
        /// </summary>
        public abstract Type RangeType { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the ends from texts (in the current culture); an end whose text is not a value of the range's type
        /// keeps its value.
        /// </summary>
        public void Parse(string from, string to)
        {
            this.FromObject = this.ParseValue(from, this.FromObject);
            this.ToObject = this.ParseValue(to, this.ToObject);
        }

        private object ParseValue(string text, object defaultValue)
        {
            try
            {
                if (this.RangeType == typeof(string)) return text;
                if (this.RangeType == typeof(Guid)) return Guid.Parse(text);
                if (this.RangeType == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.CurrentCulture);
                return Convert.ChangeType(text, this.RangeType, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
            catch (OverflowException)
            {
                return defaultValue;
            }
        }
        #endregion
    }

    public partial class ByteRange { public ByteRange() : base((byte)0, (byte)0) { } public override Type RangeType => typeof(byte); }

    public partial class CharRange { public CharRange() : base(' ', ' ') { } public override Type RangeType => typeof(char); }

    public partial class DecimalRange { public DecimalRange() : base(0m, 0m) { } public override Type RangeType => typeof(decimal); }

    public partial class DoubleRange { public DoubleRange() : base(0d, 0d) { } public override Type RangeType => typeof(double); }

    public partial class FloatRange { public FloatRange() : base(0f, 0f) { } public override Type RangeType => typeof(float); }

    public partial class GuidRange { public GuidRange() : base(Guid.Empty, Guid.Empty) { } public override Type RangeType => typeof(Guid); }

    public partial class IntRange { public IntRange() : base(0, 0) { } public override Type RangeType => typeof(int); }

    public partial class LongRange { public LongRange() : base(0L, 0L) { } public override Type RangeType => typeof(long); }

    public partial class ShortRange { public ShortRange() : base((short)0, (short)0) { } public override Type RangeType => typeof(short); }

    public partial class StringRange { public StringRange() : base(string.Empty, string.Empty) { } public override Type RangeType => typeof(string); }

    public partial class DateTimeRange
    {
        #region Properties
        public DateTime? From => (DateTime?)this.FromObject;

        public DateTime? To => (DateTime?)this.ToObject;

        public override Type RangeType => typeof(DateTime);
        #endregion

        #region Constructors
        public DateTimeRange() : base(null, null) { }

        public DateTimeRange(DateTime? from, DateTime? to) : base(from, to) { }
        #endregion
    }

    public partial class TimeSpanRange
    {
        #region Properties
        public TimeSpan? From => (TimeSpan?)this.FromObject;

        public TimeSpan? To => (TimeSpan?)this.ToObject;

        public override Type RangeType => typeof(TimeSpan);
        #endregion

        #region Constructors
        public TimeSpanRange() : base(null, null) { }

        public TimeSpanRange(TimeSpan? from, TimeSpan? to) : base(from, to) { }
        #endregion
    }
}
