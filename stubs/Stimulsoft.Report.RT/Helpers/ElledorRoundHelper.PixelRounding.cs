// Stand-in for the report engine (Stimulsoft.Report.RT): the rounding of the rectangles the designer draws to whole
// pixels.
using System;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.RT.Helpers
{
    public static partial class ElledorRoundHelper
    {
        #region Methods
        public static double RoundD(double value)
        {
            return Math.Round(value);
        }

        /// <summary>
        /// Returns the rectangle of a component in hundredths of inch, relative to its page, with its edges on whole
        /// pixels.
        /// </summary>
        public static RectangleD GetPaintRectangle(ElledorComponent component, bool isDefaultBorder)
        {
            return GetPaintRectangle(GetPaintRectangle(component), isDefaultBorder);
        }

        /// <summary>
        /// Returns the rectangle with its edges on whole pixels.
        /// </summary>
        public static RectangleD GetPaintRectangle(RectangleD rect, bool isDefaultBorder)
        {
            double left = RoundD(rect.X);
            double top = RoundD(rect.Y);
            return new RectangleD(left, top, RoundD(rect.X + rect.Width) - left, RoundD(rect.Y + rect.Height) - top);
        }
        #endregion
    }
}
