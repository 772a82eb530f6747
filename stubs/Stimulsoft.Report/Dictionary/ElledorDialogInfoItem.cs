// Stand-in for the report engine: an item a variable offers the user, and its kinds by the type of its key.
using System;
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// An item offered for a variable: a key (From and To for a range) and a label.
    /// </summary>
    public abstract partial class ElledorDialogInfoItem
    {
        #region Fields
        private static readonly Dictionary<Type, Func<ElledorDialogInfoItem>> kinds = new Dictionary<Type, Func<ElledorDialogInfoItem>>
        {
            { typeof(bool), () => new ElledorBoolDialogInfoItem() }, { typeof(BoolList), () => new ElledorBoolDialogInfoItem() },
            { typeof(char), () => new ElledorCharDialogInfoItem() }, { typeof(CharList), () => new ElledorCharDialogInfoItem() },
            { typeof(DateTime), () => new ElledorDateTimeDialogInfoItem() }, { typeof(DateTimeList), () => new ElledorDateTimeDialogInfoItem() },
            { typeof(double), () => new ElledorDoubleDialogInfoItem() }, { typeof(DoubleList), () => new ElledorDoubleDialogInfoItem() },
            { typeof(decimal), () => new ElledorDecimalDialogInfoItem() }, { typeof(DecimalList), () => new ElledorDecimalDialogInfoItem() },
            { typeof(Guid), () => new ElledorGuidDialogInfoItem() }, { typeof(GuidList), () => new ElledorGuidDialogInfoItem() },
            { typeof(long), () => new ElledorLongDialogInfoItem() }, { typeof(LongList), () => new ElledorLongDialogInfoItem() },
            { typeof(TimeSpan), () => new ElledorTimeSpanDialogInfoItem() }, { typeof(TimeSpanList), () => new ElledorTimeSpanDialogInfoItem() },
            { typeof(CharRange), () => new ElledorCharRangeDialogInfoItem() },
            { typeof(DateTimeRange), () => new ElledorDateTimeRangeDialogInfoItem() },
            { typeof(DecimalRange), () => new ElledorDecimalRangeDialogInfoItem() },
            { typeof(DoubleRange), () => new ElledorDoubleRangeDialogInfoItem() },
            { typeof(GuidRange), () => new ElledorGuidRangeDialogInfoItem() },
            { typeof(LongRange), () => new ElledorLongRangeDialogInfoItem() },
            { typeof(StringRange), () => new ElledorStringRangeDialogInfoItem() },
            { typeof(TimeSpanRange), () => new ElledorTimeSpanRangeDialogInfoItem() }
        };
        #endregion

        #region Properties
        public object KeyObject { get; set; }

        /// <summary>
        /// Gets or sets the To of a range's key; the key itself for a value.
        /// </summary>
        public object KeyObjectTo { get; set; }

        public string Value { get; set; }

        internal abstract Type KeyType { get; }

        internal virtual bool IsRange
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the item of the kind of a type (a value, list or range type); a string item for any other type.
        /// </summary>
        internal static ElledorDialogInfoItem Create(Type type)
        {
            Func<ElledorDialogInfoItem> create;
            return kinds.TryGetValue(type, out create) ? create() : new ElledorStringDialogInfoItem();
        }
        #endregion
    }

    /// <summary>
    /// An item whose key is of type T.
    /// </summary>
    public abstract class ElledorDialogInfoItem<T> : ElledorDialogInfoItem
    {
        #region Properties
        /// <summary>
        /// Gets or sets the key (the default of T while none is set).
        /// </summary>
        public T Key
        {
            get
            {
                return this.KeyObject == null ? default(T) : (T)this.KeyObject;
            }
            set
            {
                this.KeyObject = this.KeyObjectTo = value;
            }
        }

        internal override Type KeyType
        {
            get
            {
                return typeof(T);
            }
        }
        #endregion
    }

    /// <summary>
    /// An item whose key is a range of T.
    /// </summary>
    public abstract class ElledorRangeDialogInfoItem<T> : ElledorDialogInfoItem
    {
        #region Properties
        public T From
        {
            get
            {
                return this.KeyObject == null ? default(T) : (T)this.KeyObject;
            }
            set
            {
                this.KeyObject = value;
            }
        }

        public T To
        {
            get
            {
                return this.KeyObjectTo == null ? default(T) : (T)this.KeyObjectTo;
            }
            set
            {
                this.KeyObjectTo = value;
            }
        }

        internal override Type KeyType
        {
            get
            {
                return typeof(T);
            }
        }

        internal override bool IsRange
        {
            get
            {
                return true;
            }
        }
        #endregion
    }

    public class ElledorBoolDialogInfoItem : ElledorDialogInfoItem<bool>
    {
    }

    public class ElledorCharDialogInfoItem : ElledorDialogInfoItem<char>
    {
    }

    public class ElledorDateTimeDialogInfoItem : ElledorDialogInfoItem<DateTime>
    {
    }

    public class ElledorDoubleDialogInfoItem : ElledorDialogInfoItem<double>
    {
    }

    public class ElledorDecimalDialogInfoItem : ElledorDialogInfoItem<decimal>
    {
    }

    public class ElledorGuidDialogInfoItem : ElledorDialogInfoItem<Guid>
    {
    }

    public class ElledorLongDialogInfoItem : ElledorDialogInfoItem<long>
    {
    }

    public class ElledorStringDialogInfoItem : ElledorDialogInfoItem<string>
    {
    }

    public class ElledorTimeSpanDialogInfoItem : ElledorDialogInfoItem<TimeSpan>
    {
    }

    public class ElledorCharRangeDialogInfoItem : ElledorRangeDialogInfoItem<char>
    {
    }

    public class ElledorDateTimeRangeDialogInfoItem : ElledorRangeDialogInfoItem<DateTime>
    {
    }

    public class ElledorDecimalRangeDialogInfoItem : ElledorRangeDialogInfoItem<decimal>
    {
    }

    public class ElledorDoubleRangeDialogInfoItem : ElledorRangeDialogInfoItem<double>
    {
    }

    public class ElledorGuidRangeDialogInfoItem : ElledorRangeDialogInfoItem<Guid>
    {
    }

    public class ElledorLongRangeDialogInfoItem : ElledorRangeDialogInfoItem<long>
    {
    }

    public class ElledorStringRangeDialogInfoItem : ElledorRangeDialogInfoItem<string>
    {
    }

    public class ElledorTimeSpanRangeDialogInfoItem : ElledorRangeDialogInfoItem<TimeSpan>
    {
    }
}
