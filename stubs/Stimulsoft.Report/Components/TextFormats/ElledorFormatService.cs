// Stand-in for the report engine: the text formats (plain .NET formatting of a value).
using System;
using System.Globalization;
using Stimulsoft.Base;
using Stimulsoft.Base.Services;

namespace Stimulsoft.Report.Components.TextFormats
{
    /// <summary>
    /// A text format: how a text component turns its value into the text it shows.
    /// </summary>
    public abstract class ElledorFormatService : ElledorService, IElledorCloneable
    {
        #region Properties
        /// <summary>
        /// Gets the kind of the format.
        /// </summary>
        public abstract ElledorFormatServiceId FormatServiceId { get; }

        /// <summary>
        /// Gets the name of the format that the lists show.
        /// </summary>
        public virtual string ServiceName => this.FormatServiceId.ToString();

        public virtual ElledorDictImageId ImageId => ElledorDictImageId.FormatGeneral;

        /// <summary>
        /// Gets or sets the .NET format string; "{Name}" takes it from a variable.
        /// </summary>
        public string StringFormat { get; set; }

        /// <summary>
        /// Gets the .NET format string that gives the same text (for the Format function of expressions).
        /// </summary>
        public virtual string NativeFormatString => this.StringFormat;

        /// <summary>
        /// Gets the value that the format editor shows formatted.
        /// </summary>
        public virtual object Sample => 1234.5678;

        /// <summary>
        /// Gets whether the format string is read from a variable ("{Name}"): no sample can be shown then.
        /// </summary>
        public bool IsFormatStringFromVariable =>
            !string.IsNullOrEmpty(this.StringFormat) && this.StringFormat.StartsWith("{") && this.StringFormat.EndsWith("}");
        #endregion

        #region Methods
        /// <summary>
        /// Returns the value formatted with the format's own settings.
        /// </summary>
        public virtual string Format(object value)
        {
            return this.Format(this.StringFormat, value);
        }

        /// <summary>
        /// Returns the value formatted with a .NET format string.
        /// </summary>
        public virtual string Format(string format, object value)
        {
            if (value == null) return string.Empty;
            if (string.IsNullOrEmpty(format)) return value.ToString();
            try
            {
                return string.Format(CultureInfo.CurrentCulture, "{0:" + format + "}", value);
            }
            catch (FormatException)
            {
                return value.ToString();
            }
        }

        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            return this.ServiceName;
        }
        #endregion
    }
}
