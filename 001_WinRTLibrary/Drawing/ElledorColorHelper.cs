/*
 * Static helpers for Windows.UI.Color: name checks against the ElledorColors maps or
 * ElledorSystemColors, per-channel lightening and darkening clamped to 0–255, and builders that
 * replace alpha or unpack a 32-bit ARGB integer.
 */
using System;

namespace Stimulsoft.Base.Drawing
{
	public static class ElledorColorHelper
	{
		public static bool IsSystemColor(string colorName)
		{
			return ElledorSystemColors.Contains(colorName);
		}		
		
		public static bool IsNamedColor(Windows.UI.Color color)
		{
			return ElledorColors.ColorToName.ContainsKey(color);
		}		

		public static bool IsNamedColor(string colorName)
		{
			return ElledorColors.NameToColor.ContainsKey(colorName);
		}		

        /// <summary>
        /// Each channel is summed as int, so R=200 with value 100 gives 300 and clamps to 255
        /// instead of wrapping to 44.
        /// </summary>
        public static Windows.UI.Color Light(Windows.UI.Color baseColor, byte value)
        {
            byte cr = baseColor.R;
            byte cg = baseColor.G;
            byte cb = baseColor.B;

            if (cr + value > 255) cr = 255;
            else cr = (byte)(cr + value);

            if (cg + value > 255) cg = 255;
            else cg = (byte)(cg + value);

            if (cb + value > 255) cb = 255;
            else cb = (byte)(cb + value);

            return Windows.UI.Color.FromArgb(baseColor.A, cr, cg, cb);
        }

        /// <summary>
        /// Subtraction happens in int, so 50 − 100 = −50 and clamps to 0.
        /// </summary>
        public static Windows.UI.Color Dark(Windows.UI.Color baseColor, byte value)
        {
            byte cr = baseColor.R;
            byte cg = baseColor.G;
            byte cb = baseColor.B;

            if (cr - value < 0) cr = 0;
            else cr = (byte)(cr - value);

            if (cg - value < 0) cg = 0;
            else cg = (byte)(cg - value);

            if (cb - value < 0) cb = 0;
            else cb = (byte)(cb - value);

            return Windows.UI.Color.FromArgb(255, cr, cg, cb);
        }

        public static Windows.UI.Color FromArgb(byte a, Windows.UI.Color color)
        {
            return Windows.UI.Color.FromArgb(a, color.R, color.G, color.B);
        }

        /// <summary>
        /// BitConverter follows host byte order, so on little-endian hosts 0x40102030 gives bytes
        /// 30,20,10,40 and the result is A=64, R=16, G=32, B=48.
        /// </summary>
        public static Windows.UI.Color FromArgb(int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            return Windows.UI.Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]);
        }
    }
}
