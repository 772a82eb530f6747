/*
 * The tests give plain values to three helpers of the base library. The first lightens a colour.
 * The second rounds with a threshold. The third maps a page rectangle in hundredths of inch, such
 * as 850 by 1400 for Legal, to a print media size and an orientation passed by ref.
 */
using System.Drawing.Printing;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.RT.Helpers;
using Windows.Graphics.Printing;
using Xunit;
using Color = Windows.UI.Color;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// Tests of the base library (Stimulsoft.Base.RT) through the code that creates no WinRT object.
    /// </summary>
    public class BaseLibraryTests
    {
        #region Colors
        [Fact]
        public void ColorHelper_LightKeepsTheAlphaAndStopsAt255()
        {
            // Light adds 10 to each of red, green and blue: 100 becomes 110, 10 becomes 20, and
            // 250 is held at 255 rather than 260. Alpha stays 128.
            Assert.Equal(Color.FromArgb(128, 110, 255, 20), ElledorColorHelper.Light(Color.FromArgb(128, 100, 250, 10), 10));
        }
        #endregion

        #region Rounding
        [Fact]
        public void RoundHelper_RoundsUpOnlyAboveTheThreshold()
        {
            // 2.5019 stays 2 and 2.502 becomes 3, so the cut for rounding up lies above 0.5019 and
            // at or below 0.502.
            Assert.Equal(2d, ElledorRoundHelper.RoundD(2.5019));
            Assert.Equal(3d, ElledorRoundHelper.RoundD(2.502));
        }
        #endregion

        #region Paper sizes
        [Fact]
        public void PaperSizes_PrintMediaSizeExactRotatedOrA4()
        {
            PrintOrientation orientation = PrintOrientation.Portrait;
            Assert.Equal(PrintMediaSize.NorthAmericaLegal, PaperSize.GetPrintMediaSize(new RectangleD(0, 0, 850, 1400), ref orientation));
            Assert.Equal(PrintOrientation.Portrait, orientation);

            // 2339 by 1654 is A2 only when turned on its side, so the lookup returns IsoA2 and
            // sets the ref orientation to Landscape.
            Assert.Equal(PrintMediaSize.IsoA2, PaperSize.GetPrintMediaSize(new RectangleD(0, 0, 2339, 1654), ref orientation));
            Assert.Equal(PrintOrientation.Landscape, orientation);

            // The ref variable still holds Landscape from the call before, so it is reset to
            // Portrait first.
            orientation = PrintOrientation.Portrait;
            // 100 by 200 matches no known size, so the lookup falls back to A4 and leaves the
            // orientation as Portrait.
            Assert.Equal(PrintMediaSize.IsoA4, PaperSize.GetPrintMediaSize(new RectangleD(0, 0, 100, 200), ref orientation));
            Assert.Equal(PrintOrientation.Portrait, orientation);
        }
        #endregion
    }
}
