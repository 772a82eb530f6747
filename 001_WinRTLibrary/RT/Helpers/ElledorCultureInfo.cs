/*
 * Exposes one shared en-US CultureInfo whose static constructor sets both the number and the
 * currency decimal separators to a period.
 */
using System.Globalization;

namespace Stimulsoft.Base.RT.Helpers
{
    public static class ElledorCultureInfo
    {
        public static readonly CultureInfo DefaultCulture;

        static ElledorCultureInfo()
        {
            DefaultCulture = new CultureInfo("en-US");
            DefaultCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            DefaultCulture.NumberFormat.NumberDecimalSeparator = ".";
        }
    }
}
