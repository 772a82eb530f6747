/*
 * Converts between RGB Windows.UI colors and HSV components for the color picker. Hue is in
 * degrees 0..360, and saturation and value are in 0..1.
 */
using System;
using Windows.UI;

namespace Stimulsoft.Controls.RT.Controls.ColorPicker
{
    internal static class ElledorColorPickerHelper
    {
        /// <summary>
        /// Uses the chroma/sector method: c = v*s, and x is the secondary component for the 60°
        /// sector hh falls in. Every channel is then lifted by m = v - c. For example, h = 120, s =
        /// 1, v = 1 gives c = 1, hh = 2, x = 0, so the result is pure green. A hue below 0 or at
        /// 360 and above matches no sector, so the result is the gray v - c.
        /// </summary>
        public static Color Hsv2Rgb(double h, double s, double v)
        {
            var c = v * s;
            var hh = h / 60.0;
            var x = c * (1 - Math.Abs(hh % 2 - 1));
            double r = 0, g = 0, b = 0;
            if (hh < 0)
            {

            }
            else if (hh < 1)
            {
                r = c;
                g = x;
                b = 0;
            }
            else if (hh < 2)
            {
                r = x;
                g = c;
                b = 0;
            }
            else if (hh < 3)
            {
                r = 0;
                g = c;
                b = x;
            }
            else if (hh < 4)
            {
                r = 0;
                g = x;
                b = c;
            }
            else if (hh < 5)
            {
                r = x;
                g = 0;
                b = c;
            }
            else if (hh < 6)
            {
                r = c;
                g = 0;
                b = x;
            }
            var m = v - c;
            r += m;
            g += m;
            b += m;
            // Alpha is always 255, and the channels are truncated; for example, 0.5 becomes 127.
            return Color.FromArgb(255, (byte) (r*255), (byte) (g*255), (byte) (b*255));
        }

        public static double GetHue(Color color)
        {
            // Grays return hue 0 here, because delta would otherwise be zero and the divisions
            // below would fail.
            if (color.R == color.G && color.G == color.B)
            {
                return 0;
            }

            var r = color.R/255.0;
            var g = color.G/255.0;
            var b = color.B/255.0;
            
            var max = Math.Max(r, Math.Max(g, b));
            var min = Math.Min(r, Math.Min(g, b));
            var delta = max - min;

            double h = 0;

            if (r == max)
            {
                h = (g - b)/delta;
            }
            else if (g == max)
            {
                h = 2d + (b - r)/delta;
            }
            else if (b == max)
            {
                h = 4d + (r - g)/delta;
            }

            // A red-dominant color with g < b gives a negative sector offset. For example, (255,
            // 0, 128) gives about -0.5, or -30°, which becomes 330°.
            h *= 60d;

            if (h < 0)
            {
                h += 360.0;
            }

            return h;
        }

        public static double GetHsvS(Color color)
        {
            var r = color.R / 255.0;
            var g = color.G / 255.0;
            var b = color.B/255.0;

            var max = Math.Max(r, Math.Max(g, b));
            // Black returns 0 so that the division by max is never done with zero.
            if (max < double.Epsilon)
            {
                return 0;
            }

            var min = Math.Min(r, Math.Min(g, b));

            return (max - min)/max;
        }

        public static double GetHsvV(Color color)
        {
            var r = color.R / 255.0;
            var g = color.G / 255.0;
            var b = color.B / 255.0;

            var max = Math.Max(r, Math.Max(g, b));

            return max;
        }
    }
}
