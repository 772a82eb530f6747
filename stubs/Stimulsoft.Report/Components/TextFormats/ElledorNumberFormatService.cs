// Stand-in for the report engine: the numeric text formats (.NET number formatting).
using System;
using System.Globalization;
using Stimulsoft.Base;

namespace Stimulsoft.Report.Components.TextFormats
{
    /// <summary>
    /// A number: digits, separators and the pattern of negative values.
    /// </summary>
    public class ElledorNumberFormatService : ElledorFormatService
    {
        #region Properties
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.Number;

        public override ElledorDictImageId ImageId => ElledorDictImageId.FormatNumber;

        public override object Sample => -1234.5678;

        public int DecimalDigits { get; set; } = 2;

        public string DecimalSeparator { get; set; } = ".";

        public string GroupSeparator { get; set; } = ",";

        public int GroupSize { get; set; } = 3;

        public bool UseGroupSeparator { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the separators and patterns of the current culture are used instead of the format's own.
        /// </summary>
        public bool UseLocalSetting { get; set; }

        public int NegativePattern { get; set; } = 1;

        public override string NativeFormatString => "N" + this.DecimalDigits;
        #endregion

        #region Methods
        /// <summary>
        /// Returns the number settings of the format (the current culture's with UseLocalSetting).
        /// </summary>
        protected NumberFormatInfo GetNumberFormat()
        {
            var info = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            if (!this.UseLocalSetting)
            {
                info.NumberDecimalDigits = info.CurrencyDecimalDigits = info.PercentDecimalDigits = this.DecimalDigits;
                info.NumberDecimalSeparator = info.CurrencyDecimalSeparator = info.PercentDecimalSeparator = this.DecimalSeparator;
                info.NumberGroupSeparator = info.CurrencyGroupSeparator = info.PercentGroupSeparator = this.GroupSeparator;
                info.NumberGroupSizes = info.CurrencyGroupSizes = info.PercentGroupSizes = new[] { this.GroupSize };
            }
            if (!this.UseGroupSeparator) info.NumberGroupSeparator = info.CurrencyGroupSeparator = info.PercentGroupSeparator = string.Empty;
            return info;
        }

        protected virtual string FormatNumber(decimal value, NumberFormatInfo info)
        {
            if (!this.UseLocalSetting) info.NumberNegativePattern = this.NegativePattern;
            return value.ToString("N", info);
        }

        public override string Format(object value)
        {
            decimal number;
            if (value == null || !decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                return value != null ? value.ToString() : string.Empty;
            return this.FormatNumber(number, this.GetNumberFormat());
        }
        #endregion
    }

    /// <summary>
    /// An amount of money: a number with a currency symbol.
    /// </summary>
    public class ElledorCurrencyFormatService : ElledorNumberFormatService
    {
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.Currency;

        public override ElledorDictImageId ImageId => ElledorDictImageId.FormatCurrency;

        public string Symbol { get; set; } = "$";

        public int PositivePattern { get; set; }

        public override string NativeFormatString => "C" + this.DecimalDigits;

        protected override string FormatNumber(decimal value, NumberFormatInfo info)
        {
            if (!this.UseLocalSetting)
            {
                info.CurrencySymbol = this.Symbol;
                info.CurrencyPositivePattern = this.PositivePattern;
                info.CurrencyNegativePattern = this.NegativePattern;
            }
            return value.ToString("C", info);
        }

        public ElledorCurrencyFormatService()
        {
            this.NegativePattern = 0;
        }
    }

    /// <summary>
    /// A share: the value times a hundred, with a percent symbol.
    /// </summary>
    public class ElledorPercentageFormatService : ElledorNumberFormatService
    {
        public override ElledorFormatServiceId FormatServiceId => ElledorFormatServiceId.Percentage;

        public override ElledorDictImageId ImageId => ElledorDictImageId.FormatPercentage;

        public override object Sample => -0.1234;

        public override string NativeFormatString => "P" + this.DecimalDigits;

        protected override string FormatNumber(decimal value, NumberFormatInfo info)
        {
            if (!this.UseLocalSetting) info.PercentNegativePattern = this.NegativePattern;
            return value.ToString("P", info);
        }

        public ElledorPercentageFormatService()
        {
            this.NegativePattern = 0;
        }
    }
}
