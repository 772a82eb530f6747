using System;

namespace Stimulsoft.Base
{
    /// <summary>
    /// Aligns values (positions and sizes in the designer) to the grid of a page.
    /// </summary>
    public static class ElledorAlignValue
    {
        #region Methods
        /// <summary>
        /// Returns the grid line nearest to the value.
        /// </summary>
        public static double AlignToGrid(double value, double gridSize)
        {
            // A grid size of zero or less leaves the value as it is, which also avoids dividing by
            // zero.
            if (gridSize <= 0) return value;
            // Math.Round sends halves to the even number: with grid 10, 15 gives 20 and 25 gives
            // 20 too.
            return Math.Round(value / gridSize) * gridSize;
        }

        /// <summary>
        /// Returns the value rounded up to the next grid line.
        /// </summary>
        public static double AlignToMaxGrid(double value, double gridSize)
        {
            if (gridSize <= 0) return value;
            // Rounding to 6 digits first keeps float error from jumping a line. 1.1 / 0.1 is
            // 11.000000000000002, which would ceil to 12; rounded it stays 11, about 1.1.
            return Math.Ceiling(Math.Round(value / gridSize, 6)) * gridSize;
        }
        #endregion
    }
}
