using System;

namespace Stimulsoft.Base.RT.Helpers
{
    /// <summary>
    /// Methods with algorithm of rounding without overhead. Needs for Silverlight mode.
    /// </summary>
    public static class ElledorRoundHelper
    {
        /// <summary>
        /// Updated implementation of the standard method Math.Round. 
        /// Needs for Silverlight mode.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <returns>Rounded value.</returns>
        public static float RoundF(float value)
        {
            // The cast truncates toward zero, so negative fractions never pass the test: -2.7
            // gives -2. The value must fit in an int.
            int intPart = (int)value;
            float fracPart = value - intPart;

            // Only fractions above 0.501953 round up: 2.5 gives 2, 2.51 gives 3.
            if (fracPart > 0.501953f)
                return intPart + 1;
            else
                return intPart;
        }

        /// <summary>
        /// Updated implementation of the standard method Math.Round. 
        /// Needs for Silverlight mode.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <returns>Rounded value.</returns>
        public static double RoundD(double value)
        {
            int intPart = (int)value;
            double fracPart = value - intPart;

            if (fracPart > 0.501953)
                return intPart + 1;
            else
                return intPart;
        }

        /// <summary>
        /// Updated implementation of the standard method Math.Round with minimum value one. 
        /// Needs for Silverlight mode.
        /// </summary>
        /// <param name="value">The value to round.</param>
        /// <returns>Rounded value.</returns>
        public static double RoundD_Min1(double value)
        {
            int intPart = (int)value;
            double fracPart = value - intPart;

            if (fracPart > 0.501953)
                intPart++;

            // Results below one are raised to one, so 0.3 and -5 both give 1.
            if (intPart < 1) 
                intPart = 1;

            return intPart;
        }
    }
}
