/*
 * Converts between DateTime and OLE Automation date doubles, which count whole days from the OLE
 * epoch with a fraction for the time of day. It also parses short date strings by working out the
 * current culture's field order, and it caches whether that culture writes the day first.
 */
using System;
using System.Globalization;
using Windows.Globalization;
using Windows.Globalization.DateTimeFormatting;

namespace System
{
    public static class ElledorDateTime
    {
        #region Methods
        public static DateTime FromOADate(double value)
        {
            return new DateTime(DoubleDateToTicks(value), DateTimeKind.Unspecified);		
        }

        public static double ToOADate(DateTime dt)
        {
            return TicksToOADate(dt.Ticks);		
        }

        /// <summary>
        /// A DateTime holding only a time of day (less than one day of ticks) is moved onto the
        /// epoch day, so it maps to a fraction between 0 and 1.
        /// </summary>
        private static double TicksToOADate(long value)
        {
            if (value == 0)
                return 0.0;
            if (value < 864000000000)
                value += 599264352000000000L;
            if (value < 31241376000000000L)
                throw new OverflowException("Arg_OleAutDateInvalid");
            long num1 = (value - 599264352000000000L) / 10000L;
            if (num1 < 0L)
            {
                long num2 = num1 % 86400000L;
                if (num2 != 0L)
                    num1 -= (86400000L + num2) * 2L;
            }
            return (double)num1 / 8.64E+07;	
        }

        private static long DoubleDateToTicks(double value)
        {
            if (value >= 2958466.0 || value <= -657435.0)
                throw new ArgumentException("Arg_OleAutDateInvalid");
            // Example: -1.25 gives -108000000 ms. The step below turns that into -64800000, which
            // is day -1 plus a quarter day. The epoch offset and the factor of 10000 then give
            // ticks.
            long num = (long)(value * 8.64E+07 + (value >= 0.0 ? 0.5 : -0.5));
            if (num < 0L)
                num -= num % 86400000L * 2L;
            long num1 = num + 59926435200000L;
            if (num1 < 0L || num1 >= 315537897600000L)
                throw new ArgumentException("Arg_OleAutDateScale");
            return num1 * 10000L;	
        }

        private static DateTime testDT = new DateTime(2012, 1, 31);
        private static bool? DatFirst = null;
        public static DateTime Parse(string value)
        {
            char separator = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator[0];

            // Formats a fixed date whose day, 31, cannot be a month. The result is cached, so a
            // later change of culture is not detected again.
            if (DatFirst == null)
                DatFirst = DateTimeFormatter.ShortDate.Format(testDT).Split(separator)[0] == "31";


            for (int i = 0; i < value.Length; )
            {
                if (value[i] == 8206) value = value.Remove(i, 1);
                else i++;
            }

            var lvalue = value.Split(separator);

            // Any count other than three fields returns the current time; a non-numeric field
            // still throws from int.Parse.
            if (lvalue.Length != 3) return DateTime.Now;

            int n1 = int.Parse(lvalue[0]);
            int n2 = int.Parse(lvalue[1]);
            int n3 = int.Parse(lvalue[2]);

            if (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.TrimStart().StartsWith("y"))
                return new DateTime(n1, n2, n3);

            if (DatFirst == true)
                return new DateTime(n3, n2, n1);

            return new DateTime(n3, n1, n2);
        }
        #endregion
    }
}
