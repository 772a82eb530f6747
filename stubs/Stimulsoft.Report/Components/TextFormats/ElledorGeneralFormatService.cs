// Stand-in for the report engine: the text formats that take a .NET format string as it is.
using System;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Components.TextFormats
{
    /// <summary>
    /// The value as it is.
    /// </summary>
    public class ElledorGeneralFormatService : ElledorFormatService
    {
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.General;

        public override string Format(object value)
        {
            return value != null ? value.ToString() : string.Empty;
        }
    }

    /// <summary>
    /// A date, by a .NET date format string.
    /// </summary>
    public class ElledorDateFormatService : ElledorFormatService
    {
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.Date;

        public override ElledorDictImageId ImageId => ElledorDictImageId.FormatDate;

        public override object Sample => new DateTime(2026, 12, 31, 13, 45, 30);

        public ElledorDateFormatService()
        {
            this.StringFormat = "d";
        }
    }

    /// <summary>
    /// A time, by a .NET date format string.
    /// </summary>
    public class ElledorTimeFormatService : ElledorFormatService
    {
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.Time;

        public override ElledorDictImageId ImageId => ElledorDictImageId.FormatTime;

        public override object Sample => new DateTime(2026, 12, 31, 13, 45, 30);

        public ElledorTimeFormatService()
        {
            this.StringFormat = "t";
        }
    }

    /// <summary>
    /// Any value, by a .NET format string that the user writes.
    /// </summary>
    public class ElledorCustomFormatService : ElledorFormatService
    {
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.Custom;

        public override ElledorDictImageId ImageId => ElledorDictImageId.FormatCustom;

        public ElledorCustomFormatService()
        {
            this.StringFormat = string.Empty;
        }
    }

    /// <summary>
    /// A boolean: the value that reads as true or false, and the text shown for each.
    /// </summary>
    public class ElledorBooleanFormatService : ElledorFormatService
    {
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.Boolean;

        public override ElledorDictImageId ImageId => ElledorDictImageId.FormatBoolean;

        public override object Sample => true;

        public string TrueValue { get; set; } = "True";

        public string FalseValue { get; set; } = "False";

        public string TrueDisplay { get; set; } = "True";

        public string FalseDisplay { get; set; } = "False";

        public override string Format(object value)
        {
            var text = value != null ? value.ToString() : string.Empty;
            if (string.Equals(text, this.TrueValue, StringComparison.OrdinalIgnoreCase)) return this.TrueDisplay;
            if (string.Equals(text, this.FalseValue, StringComparison.OrdinalIgnoreCase)) return this.FalseDisplay;
            return text;
        }
    }
}
