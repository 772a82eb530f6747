/*
 * Holds a fixed palette of named colors as static properties and builds two lookup dictionaries
 * from them. Each property decodes a packed 32-bit ARGB number through ColorFromUInt32 every time
 * it is read. The static constructor fills NameToColor from those properties and then inverts it
 * into ColorToName. The runtime runs that constructor before any static member is first touched,
 * so ElledorColorHelper.IsNamedColor finds both maps already filled. A property with no
 * NameToColor entry is invisible to name lookups, so the property list and the Add list have to be
 * kept in step.
 */
using System.Collections.Generic;

namespace Stimulsoft.Base.Drawing
{
    /// <summary>
    /// Only static members are declared here, and callers such as ElledorColorHelper reach them
    /// through the type name.
    /// </summary>
    public sealed class ElledorColors
    {
        #region Static fields
        /// <summary>
        /// Reverse map from a full ARGB value to a name. Windows.UI.Color equality covers all four
        /// channels, so a color that differs from a palette entry only in alpha is not found. Names
        /// that share one value, such as Aqua and Cyan or Fuchsia and Magenta, collapse to a single
        /// key, so this map ends up smaller than NameToColor.
        /// </summary>
        public static Dictionary<Windows.UI.Color, string> ColorToName;
        /// <summary>
        /// Uses the default string comparer, which is ordinal and case-sensitive. "AliceBlue"
        /// matches but "aliceblue" does not, and a null name makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static Dictionary<string, Windows.UI.Color> NameToColor;
        #endregion

        #region Colors
        /// <summary>
        /// Splits a packed AARRGGBB number into four bytes by masking one byte and shifting it
        /// down. For Transparent's 16777215 = 0x00FFFFFF, alpha is (value &amp; 0xFF000000)
        /// &gt;&gt; 24 = 0 and red is (value &amp; 0xFF0000) &gt;&gt; 16 = 255, with green and blue
        /// 255 the same way. The uint literals passed in widen implicitly to ulong.
        /// </summary>
        private static Windows.UI.Color ColorFromUInt32(ulong value)
        {
            // Only the low 32 bits matter: the masks clear everything above bit 31, and each byte
            // cast keeps just the shifted value.
            return Windows.UI.Color.FromArgb(
                (byte)((value & 0xff000000) >> 0x18),
                (byte)((value & 0xff0000) >> 0x10),
                (byte)((value & 0xff00) >> 8),
                (byte)(value & 0xff));
        }

        /// <summary>
        /// Like every palette property, this getter has no backing field. Each read decodes the
        /// constant again and returns a new Color value, so callers cannot alter the palette
        /// through it.
        /// </summary>
        public static Windows.UI.Color AliceBlue
        {
            get
            {
                return ColorFromUInt32(4293982463);
            }
        }

        public static Windows.UI.Color AntiqueWhite
        {
            get
            {
                return ColorFromUInt32(4294634455);
            }
        }

        public static Windows.UI.Color Aqua
        {
            get
            {
                // 4278255615 is 0xFF00FFFF, giving A=255, R=0, G=255, B=255; Cyan decodes the same
                // number.
                return ColorFromUInt32(4278255615);
            }
        }

        public static Windows.UI.Color Aquamarine
        {
            get
            {
                // 4286578644 minus the opaque base 4278190080 leaves 8388564 = 127*65536 + 255*256
                // + 212, giving R=127, G=255, B=212.
                return ColorFromUInt32(4286578644);
            }
        }

        public static Windows.UI.Color Azure
        {
            get
            {
                return ColorFromUInt32(4293984255);
            }
        }

        public static Windows.UI.Color Beige
        {
            get
            {
                return ColorFromUInt32(4294309340);
            }
        }

        public static Windows.UI.Color Bisque
        {
            get
            {
                return ColorFromUInt32(4294960324);
            }
        }

        public static Windows.UI.Color Black
        {
            get
            {
                // 4278190080 is exactly 0xFF000000: fully opaque, with red, green and blue all 0.
                // Every other palette constant except Transparent is at or above this base.
                return ColorFromUInt32(4278190080);
            }
        }

        public static Windows.UI.Color BlanchedAlmond
        {
            get
            {
                return ColorFromUInt32(4294962125);
            }
        }

        public static Windows.UI.Color Blue
        {
            get
            {
                // 0xFF0000FF, that is 4278190080 + 255, so only the low byte, blue, is set beside
                // alpha.
                return ColorFromUInt32(4278190335);
            }
        }

        public static Windows.UI.Color BlueViolet
        {
            get
            {
                return ColorFromUInt32(4287245282);
            }
        }

        public static Windows.UI.Color Brown
        {
            get
            {
                return ColorFromUInt32(4289014314);
            }
        }

        public static Windows.UI.Color BurlyWood
        {
            get
            {
                return ColorFromUInt32(4292786311);
            }
        }

        public static Windows.UI.Color CadetBlue
        {
            get
            {
                return ColorFromUInt32(4284456608);
            }
        }

        public static Windows.UI.Color Chartreuse
        {
            get
            {
                // The remainder over the opaque base is 8388352 = 127*65536 + 255*256, so R=127,
                // G=255, B=0.
                return ColorFromUInt32(4286578432);
            }
        }

        public static Windows.UI.Color Chocolate
        {
            get
            {
                return ColorFromUInt32(4291979550);
            }
        }

        public static Windows.UI.Color Coral
        {
            get
            {
                return ColorFromUInt32(4294934352);
            }
        }

        public static Windows.UI.Color CornflowerBlue
        {
            get
            {
                return ColorFromUInt32(4284782061);
            }
        }

        public static Windows.UI.Color Cornsilk
        {
            get
            {
                return ColorFromUInt32(4294965468);
            }
        }

        public static Windows.UI.Color Crimson
        {
            get
            {
                return ColorFromUInt32(4292613180);
            }
        }

        public static Windows.UI.Color Cyan
        {
            get
            {
                // Same number as Aqua, so both properties return equal colors and ColorToName can
                // keep only one of the two names for that value.
                return ColorFromUInt32(4278255615);
            }
        }

        public static Windows.UI.Color DarkBlue
        {
            get
            {
                // 4278190219 minus the opaque base leaves 139, which lies entirely in the blue
                // byte.
                return ColorFromUInt32(4278190219);
            }
        }

        public static Windows.UI.Color DarkCyan
        {
            get
            {
                // The remainder above the opaque base is 35723 = 139*256 + 139, so green and blue
                // are both 139 and red is 0.
                return ColorFromUInt32(4278225803);
            }
        }

        public static Windows.UI.Color DarkGoldenrod
        {
            get
            {
                return ColorFromUInt32(4290283019);
            }
        }

        public static Windows.UI.Color DarkGray
        {
            get
            {
                // The remainder 11119017 = 169*65536 + 169*256 + 169 gives 169 per channel. That
                // is lighter than Gray's 128, so the names do not order the grays by brightness.
                return ColorFromUInt32(4289309097);
            }
        }

        public static Windows.UI.Color DarkGreen
        {
            get
            {
                // The remainder over 4278190080 is 25600 = 100*256, so only green is set, to 100.
                return ColorFromUInt32(4278215680);
            }
        }

        public static Windows.UI.Color DarkKhaki
        {
            get
            {
                return ColorFromUInt32(4290623339);
            }
        }

        public static Windows.UI.Color DarkMagenta
        {
            get
            {
                return ColorFromUInt32(4287299723);
            }
        }

        public static Windows.UI.Color DarkOliveGreen
        {
            get
            {
                return ColorFromUInt32(4283788079);
            }
        }

        public static Windows.UI.Color DarkOrange
        {
            get
            {
                return ColorFromUInt32(4294937600);
            }
        }

        public static Windows.UI.Color DarkOrchid
        {
            get
            {
                return ColorFromUInt32(4288230092);
            }
        }

        public static Windows.UI.Color DarkRed
        {
            get
            {
                // The remainder 9109504 = 139*65536 puts 139 in the red byte and zero in the
                // others.
                return ColorFromUInt32(4287299584);
            }
        }

        public static Windows.UI.Color DarkSalmon
        {
            get
            {
                return ColorFromUInt32(4293498490);
            }
        }

        public static Windows.UI.Color DarkSeaGreen
        {
            get
            {
                return ColorFromUInt32(4287609999);
            }
        }

        public static Windows.UI.Color DarkSlateBlue
        {
            get
            {
                return ColorFromUInt32(4282924427);
            }
        }

        public static Windows.UI.Color DarkSlateGray
        {
            get
            {
                return ColorFromUInt32(4281290575);
            }
        }

        public static Windows.UI.Color DarkTurquoise
        {
            get
            {
                return ColorFromUInt32(4278243025);
            }
        }

        public static Windows.UI.Color DarkViolet
        {
            get
            {
                return ColorFromUInt32(4287889619);
            }
        }

        public static Windows.UI.Color DeepPink
        {
            get
            {
                return ColorFromUInt32(4294907027);
            }
        }

        public static Windows.UI.Color DeepSkyBlue
        {
            get
            {
                // The remainder 49151 = 191*256 + 255 gives R=0, G=191, B=255.
                return ColorFromUInt32(4278239231);
            }
        }

        public static Windows.UI.Color DimGray
        {
            get
            {
                // The remainder 6908265 = 105*65536 + 105*256 + 105, a gray with every channel
                // 105.
                return ColorFromUInt32(4285098345);
            }
        }

        public static Windows.UI.Color DodgerBlue
        {
            get
            {
                return ColorFromUInt32(4280193279);
            }
        }

        public static Windows.UI.Color Firebrick
        {
            get
            {
                return ColorFromUInt32(4289864226);
            }
        }

        public static Windows.UI.Color FloralWhite
        {
            get
            {
                return ColorFromUInt32(4294966000);
            }
        }

        public static Windows.UI.Color ForestGreen
        {
            get
            {
                return ColorFromUInt32(4280453922);
            }
        }

        public static Windows.UI.Color Fuchsia
        {
            get
            {
                // 4294902015 = 0xFFFF00FF, so red and blue are 255 and green is 0. Magenta returns
                // the same value.
                return ColorFromUInt32(4294902015);
            }
        }

        public static Windows.UI.Color Gainsboro
        {
            get
            {
                // 0xFFDCDCDC: the remainder 14474460 is 220*65536 + 220*256 + 220, a gray with
                // each channel 220.
                return ColorFromUInt32(4292664540);
            }
        }

        public static Windows.UI.Color GhostWhite
        {
            get
            {
                return ColorFromUInt32(4294506751);
            }
        }

        public static Windows.UI.Color Gold
        {
            get
            {
                // The remainder 16766720 = 255*65536 + 215*256 gives R=255, G=215, B=0.
                return ColorFromUInt32(4294956800);
            }
        }

        public static Windows.UI.Color Goldenrod
        {
            get
            {
                return ColorFromUInt32(4292519200);
            }
        }

        public static Windows.UI.Color Gray
        {
            get
            {
                // 0xFF808080, with red, green and blue each 128; Silver is 192 and Gainsboro 220
                // per channel.
                return ColorFromUInt32(4286611584);
            }
        }

        public static Windows.UI.Color Green
        {
            get
            {
                // 0xFF008000 sets green to 128, not 255; the full-intensity green is Lime.
                return ColorFromUInt32(4278222848);
            }
        }

        public static Windows.UI.Color GreenYellow
        {
            get
            {
                return ColorFromUInt32(4289593135);
            }
        }

        public static Windows.UI.Color Honeydew
        {
            get
            {
                return ColorFromUInt32(4293984240);
            }
        }

        public static Windows.UI.Color HotPink
        {
            get
            {
                return ColorFromUInt32(4294928820);
            }
        }

        public static Windows.UI.Color IndianRed
        {
            get
            {
                return ColorFromUInt32(4291648604);
            }
        }

        public static Windows.UI.Color Indigo
        {
            get
            {
                return ColorFromUInt32(4283105410);
            }
        }

        public static Windows.UI.Color Ivory
        {
            get
            {
                // 0xFFFFFFF0 is White with the blue byte lowered to 240.
                return ColorFromUInt32(4294967280);
            }
        }

        public static Windows.UI.Color Khaki
        {
            get
            {
                return ColorFromUInt32(4293977740);
            }
        }

        public static Windows.UI.Color Lavender
        {
            get
            {
                return ColorFromUInt32(4293322490);
            }
        }

        public static Windows.UI.Color LavenderBlush
        {
            get
            {
                return ColorFromUInt32(4294963445);
            }
        }

        public static Windows.UI.Color LawnGreen
        {
            get
            {
                return ColorFromUInt32(4286381056);
            }
        }

        public static Windows.UI.Color LemonChiffon
        {
            get
            {
                return ColorFromUInt32(4294965965);
            }
        }

        public static Windows.UI.Color LightBlue
        {
            get
            {
                return ColorFromUInt32(4289583334);
            }
        }

        public static Windows.UI.Color LightCoral
        {
            get
            {
                return ColorFromUInt32(4293951616);
            }
        }

        public static Windows.UI.Color LightCyan
        {
            get
            {
                return ColorFromUInt32(4292935679);
            }
        }

        public static Windows.UI.Color LightGoldenrodYellow
        {
            get
            {
                return ColorFromUInt32(4294638290);
            }
        }

        public static Windows.UI.Color LightGray
        {
            get
            {
                // The remainder 13882323 = 211*65536 + 211*256 + 211, so each channel is 211.
                return ColorFromUInt32(4292072403);
            }
        }

        public static Windows.UI.Color LightGreen
        {
            get
            {
                return ColorFromUInt32(4287688336);
            }
        }

        public static Windows.UI.Color LightPink
        {
            get
            {
                return ColorFromUInt32(4294948545);
            }
        }

        public static Windows.UI.Color LightSalmon
        {
            get
            {
                return ColorFromUInt32(4294942842);
            }
        }

        public static Windows.UI.Color LightSeaGreen
        {
            get
            {
                return ColorFromUInt32(4280332970);
            }
        }

        public static Windows.UI.Color LightSkyBlue
        {
            get
            {
                return ColorFromUInt32(4287090426);
            }
        }

        public static Windows.UI.Color LightSlateGray
        {
            get
            {
                return ColorFromUInt32(4286023833);
            }
        }

        public static Windows.UI.Color LightSteelBlue
        {
            get
            {
                return ColorFromUInt32(4289774814);
            }
        }

        public static Windows.UI.Color LightYellow
        {
            get
            {
                return ColorFromUInt32(4294967264);
            }
        }

        public static Windows.UI.Color Lime
        {
            get
            {
                // 0xFF00FF00: green 255, red and blue 0.
                return ColorFromUInt32(4278255360);
            }
        }

        public static Windows.UI.Color LimeGreen
        {
            get
            {
                return ColorFromUInt32(4281519410);
            }
        }

        public static Windows.UI.Color Linen
        {
            get
            {
                return ColorFromUInt32(4294635750);
            }
        }

        public static Windows.UI.Color Magenta
        {
            get
            {
                // Returns the same ARGB as Fuchsia, so the two names map to one ColorToName key.
                return ColorFromUInt32(4294902015);
            }
        }

        public static Windows.UI.Color Maroon
        {
            get
            {
                // 0xFF800000: red 128, green and blue 0.
                return ColorFromUInt32(4286578688);
            }
        }

        public static Windows.UI.Color MediumAquamarine
        {
            get
            {
                return ColorFromUInt32(4284927402);
            }
        }

        public static Windows.UI.Color MediumBlue
        {
            get
            {
                // 4278190285 is the opaque base plus 205, so blue is 205 and red and green are 0.
                return ColorFromUInt32(4278190285);
            }
        }

        public static Windows.UI.Color MediumOrchid
        {
            get
            {
                return ColorFromUInt32(4290401747);
            }
        }

        public static Windows.UI.Color MediumPurple
        {
            get
            {
                return ColorFromUInt32(4287852763);
            }
        }

        public static Windows.UI.Color MediumSeaGreen
        {
            get
            {
                return ColorFromUInt32(4282168177);
            }
        }

        public static Windows.UI.Color MediumSlateBlue
        {
            get
            {
                return ColorFromUInt32(4286277870);
            }
        }

        public static Windows.UI.Color MediumSpringGreen
        {
            get
            {
                return ColorFromUInt32(4278254234);
            }
        }

        public static Windows.UI.Color MediumTurquoise
        {
            get
            {
                return ColorFromUInt32(4282962380);
            }
        }

        public static Windows.UI.Color MediumVioletRed
        {
            get
            {
                return ColorFromUInt32(4291237253);
            }
        }

        public static Windows.UI.Color MidnightBlue
        {
            get
            {
                // The remainder 1644912 = 25*65536 + 25*256 + 112 gives R=25, G=25, B=112.
                return ColorFromUInt32(4279834992);
            }
        }

        public static Windows.UI.Color MintCream
        {
            get
            {
                return ColorFromUInt32(4294311930);
            }
        }

        public static Windows.UI.Color MistyRose
        {
            get
            {
                return ColorFromUInt32(4294960353);
            }
        }

        public static Windows.UI.Color Moccasin
        {
            get
            {
                return ColorFromUInt32(4294960309);
            }
        }

        public static Windows.UI.Color NavajoWhite
        {
            get
            {
                return ColorFromUInt32(4294958765);
            }
        }

        public static Windows.UI.Color Navy
        {
            get
            {
                // 0xFF000080: blue 128, half of Blue's 255.
                return ColorFromUInt32(4278190208);
            }
        }

        public static Windows.UI.Color OldLace
        {
            get
            {
                return ColorFromUInt32(4294833638);
            }
        }

        public static Windows.UI.Color Olive
        {
            get
            {
                // 0xFF808000: red and green 128, blue 0.
                return ColorFromUInt32(4286611456);
            }
        }

        public static Windows.UI.Color OliveDrab
        {
            get
            {
                return ColorFromUInt32(4285238819);
            }
        }

        public static Windows.UI.Color Orange
        {
            get
            {
                // The remainder 16753920 = 255*65536 + 165*256 gives R=255, G=165, B=0.
                return ColorFromUInt32(4294944000);
            }
        }

        public static Windows.UI.Color OrangeRed
        {
            get
            {
                return ColorFromUInt32(4294919424);
            }
        }

        public static Windows.UI.Color Orchid
        {
            get
            {
                return ColorFromUInt32(4292505814);
            }
        }

        public static Windows.UI.Color PaleGoldenrod
        {
            get
            {
                return ColorFromUInt32(4293847210);
            }
        }

        public static Windows.UI.Color PaleGreen
        {
            get
            {
                return ColorFromUInt32(4288215960);
            }
        }

        public static Windows.UI.Color PaleTurquoise
        {
            get
            {
                return ColorFromUInt32(4289720046);
            }
        }

        public static Windows.UI.Color PaleVioletRed
        {
            get
            {
                return ColorFromUInt32(4292571283);
            }
        }

        public static Windows.UI.Color PapayaWhip
        {
            get
            {
                return ColorFromUInt32(4294963157);
            }
        }

        public static Windows.UI.Color PeachPuff
        {
            get
            {
                return ColorFromUInt32(4294957753);
            }
        }

        public static Windows.UI.Color Peru
        {
            get
            {
                return ColorFromUInt32(4291659071);
            }
        }

        public static Windows.UI.Color Pink
        {
            get
            {
                return ColorFromUInt32(4294951115);
            }
        }

        public static Windows.UI.Color Plum
        {
            get
            {
                return ColorFromUInt32(4292714717);
            }
        }

        public static Windows.UI.Color PowderBlue
        {
            get
            {
                return ColorFromUInt32(4289781990);
            }
        }

        public static Windows.UI.Color Purple
        {
            get
            {
                // 0xFF800080: red and blue 128, green 0.
                return ColorFromUInt32(4286578816);
            }
        }

        public static Windows.UI.Color Red
        {
            get
            {
                // 4294901760 = 0xFFFF0000, so the two top bytes give alpha 255 and red 255.
                return ColorFromUInt32(4294901760);
            }
        }

        public static Windows.UI.Color RosyBrown
        {
            get
            {
                return ColorFromUInt32(4290547599);
            }
        }

        public static Windows.UI.Color RoyalBlue
        {
            get
            {
                return ColorFromUInt32(4282477025);
            }
        }

        public static Windows.UI.Color SaddleBrown
        {
            get
            {
                return ColorFromUInt32(4287317267);
            }
        }

        public static Windows.UI.Color Salmon
        {
            get
            {
                return ColorFromUInt32(4294606962);
            }
        }

        public static Windows.UI.Color SandyBrown
        {
            get
            {
                return ColorFromUInt32(4294222944);
            }
        }

        public static Windows.UI.Color SeaGreen
        {
            get
            {
                return ColorFromUInt32(4281240407);
            }
        }

        public static Windows.UI.Color SeaShell
        {
            get
            {
                return ColorFromUInt32(4294964718);
            }
        }

        public static Windows.UI.Color Sienna
        {
            get
            {
                return ColorFromUInt32(4288696877);
            }
        }

        public static Windows.UI.Color Silver
        {
            get
            {
                // 0xFFC0C0C0, with each channel 192. ElledorGlassBrush's default color,
                // FromArgb(255, 192, 192, 192), equals this value.
                return ColorFromUInt32(4290822336);
            }
        }

        public static Windows.UI.Color SkyBlue
        {
            get
            {
                return ColorFromUInt32(4287090411);
            }
        }

        public static Windows.UI.Color SlateBlue
        {
            get
            {
                return ColorFromUInt32(4285160141);
            }
        }

        public static Windows.UI.Color SlateGray
        {
            get
            {
                return ColorFromUInt32(4285563024);
            }
        }

        public static Windows.UI.Color Snow
        {
            get
            {
                return ColorFromUInt32(4294966010);
            }
        }

        public static Windows.UI.Color SpringGreen
        {
            get
            {
                // The remainder 65407 = 255*256 + 127 gives R=0, G=255, B=127.
                return ColorFromUInt32(4278255487);
            }
        }

        public static Windows.UI.Color SteelBlue
        {
            get
            {
                return ColorFromUInt32(4282811060);
            }
        }

        public static Windows.UI.Color Tan
        {
            get
            {
                return ColorFromUInt32(4291998860);
            }
        }

        public static Windows.UI.Color Teal
        {
            get
            {
                // 0xFF008080: green and blue 128, red 0.
                return ColorFromUInt32(4278222976);
            }
        }

        public static Windows.UI.Color Thistle
        {
            get
            {
                return ColorFromUInt32(4292394968);
            }
        }

        public static Windows.UI.Color Tomato
        {
            get
            {
                return ColorFromUInt32(4294927175);
            }
        }

        public static Windows.UI.Color Transparent
        {
            get
            {
                // This is the one constant below 0xFF000000, so it is the only entry whose alpha
                // is not 255. 16777215 = 0x00FFFFFF gives A=0 with R, G and B at 255. It differs
                // from White only in alpha, and because Color equality includes alpha, the two
                // stay separate keys in ColorToName.
                return ColorFromUInt32(16777215);
            }
        }

        public static Windows.UI.Color Turquoise
        {
            get
            {
                return ColorFromUInt32(4282441936);
            }
        }

        public static Windows.UI.Color Violet
        {
            get
            {
                return ColorFromUInt32(4293821166);
            }
        }

        public static Windows.UI.Color Wheat
        {
            get
            {
                return ColorFromUInt32(4294303411);
            }
        }

        public static Windows.UI.Color White
        {
            get
            {
                // 4294967295 is the largest 32-bit value, 0xFFFFFFFF, so every channel, alpha
                // included, is 255.
                return ColorFromUInt32(4294967295);
            }
        }

        public static Windows.UI.Color WhiteSmoke
        {
            get
            {
                // The remainder 16119285 = 245*65536 + 245*256 + 245, so each channel is 245.
                return ColorFromUInt32(4294309365);
            }
        }

        public static Windows.UI.Color Yellow
        {
            get
            {
                // 0xFFFFFF00, White minus 255: red and green 255, blue 0.
                return ColorFromUInt32(4294967040);
            }
        }

        public static Windows.UI.Color YellowGreen
        {
            get
            {
                return ColorFromUInt32(4288335154);
            }
        }
        #endregion

        /// <summary>
        /// Runs once, before the first access to any static member of this class, and fills both
        /// dictionaries. If it throws, for instance because a name is added twice, the runtime
        /// reports a TypeInitializationException and the class stays unusable for the rest of the
        /// process.
        /// </summary>
        static ElledorColors()
        {
            // Both maps are created here rather than at their declarations. ColorToName must exist
            // before the inversion loop below writes into it.
            ColorToName = new Dictionary<Windows.UI.Color, string>();
            NameToColor = new Dictionary<string, Windows.UI.Color>();

            // Add throws ArgumentException on a repeated key, so every name in this list must be
            // unique. Names are later matched case-sensitively, exactly as spelled here.
            NameToColor.Add("AliceBlue", ElledorColors.AliceBlue);
            NameToColor.Add("AntiqueWhite", ElledorColors.AntiqueWhite);
            NameToColor.Add("Aqua", ElledorColors.Aqua);
            NameToColor.Add("Aquamarine", ElledorColors.Aquamarine);
            NameToColor.Add("Azure", ElledorColors.Azure);
            NameToColor.Add("Beige", ElledorColors.Beige);
            NameToColor.Add("Bisque", ElledorColors.Bisque);
            NameToColor.Add("Black", ElledorColors.Black);
            NameToColor.Add("BlanchedAlmond", ElledorColors.BlanchedAlmond);
            NameToColor.Add("Blue", ElledorColors.Blue);
            NameToColor.Add("BlueViolet", ElledorColors.BlueViolet);
            NameToColor.Add("Brown", ElledorColors.Brown);
            NameToColor.Add("BurlyWood", ElledorColors.BurlyWood);
            NameToColor.Add("CadetBlue", ElledorColors.CadetBlue);
            NameToColor.Add("Chartreuse", ElledorColors.Chartreuse);
            NameToColor.Add("Chocolate", ElledorColors.Chocolate);
            NameToColor.Add("Coral", ElledorColors.Coral);
            NameToColor.Add("CornflowerBlue", ElledorColors.CornflowerBlue);
            NameToColor.Add("Cornsilk", ElledorColors.Cornsilk);
            NameToColor.Add("Crimson", ElledorColors.Crimson);
            // Cyan's color equals Aqua's, added above. This map is keyed by name, so the repeated
            // value is accepted.
            NameToColor.Add("Cyan", ElledorColors.Cyan);
            NameToColor.Add("DarkBlue", ElledorColors.DarkBlue);
            NameToColor.Add("DarkCyan", ElledorColors.DarkCyan);
            NameToColor.Add("DarkGoldenrod", ElledorColors.DarkGoldenrod);
            NameToColor.Add("DarkGray", ElledorColors.DarkGray);
            NameToColor.Add("DarkGreen", ElledorColors.DarkGreen);
            NameToColor.Add("DarkKhaki", ElledorColors.DarkKhaki);
            NameToColor.Add("DarkMagenta", ElledorColors.DarkMagenta);
            NameToColor.Add("DarkOliveGreen", ElledorColors.DarkOliveGreen);
            NameToColor.Add("DarkOrange", ElledorColors.DarkOrange);
            NameToColor.Add("DarkOrchid", ElledorColors.DarkOrchid);
            NameToColor.Add("DarkRed", ElledorColors.DarkRed);
            NameToColor.Add("DarkSalmon", ElledorColors.DarkSalmon);
            NameToColor.Add("DarkSeaGreen", ElledorColors.DarkSeaGreen);
            NameToColor.Add("DarkSlateBlue", ElledorColors.DarkSlateBlue);
            NameToColor.Add("DarkSlateGray", ElledorColors.DarkSlateGray);
            NameToColor.Add("DarkTurquoise", ElledorColors.DarkTurquoise);
            NameToColor.Add("DarkViolet", ElledorColors.DarkViolet);
            NameToColor.Add("DeepPink", ElledorColors.DeepPink);
            NameToColor.Add("DeepSkyBlue", ElledorColors.DeepSkyBlue);
            NameToColor.Add("DimGray", ElledorColors.DimGray);
            NameToColor.Add("DodgerBlue", ElledorColors.DodgerBlue);
            NameToColor.Add("Firebrick", ElledorColors.Firebrick);
            NameToColor.Add("FloralWhite", ElledorColors.FloralWhite);
            NameToColor.Add("ForestGreen", ElledorColors.ForestGreen);
            NameToColor.Add("Fuchsia", ElledorColors.Fuchsia);
            NameToColor.Add("Gainsboro", ElledorColors.Gainsboro);
            NameToColor.Add("GhostWhite", ElledorColors.GhostWhite);
            NameToColor.Add("Gold", ElledorColors.Gold);
            NameToColor.Add("Goldenrod", ElledorColors.Goldenrod);
            NameToColor.Add("Gray", ElledorColors.Gray);
            NameToColor.Add("Green", ElledorColors.Green);
            NameToColor.Add("GreenYellow", ElledorColors.GreenYellow);
            NameToColor.Add("Honeydew", ElledorColors.Honeydew);
            NameToColor.Add("HotPink", ElledorColors.HotPink);
            NameToColor.Add("IndianRed", ElledorColors.IndianRed);
            NameToColor.Add("Indigo", ElledorColors.Indigo);
            NameToColor.Add("Ivory", ElledorColors.Ivory);
            NameToColor.Add("Khaki", ElledorColors.Khaki);
            NameToColor.Add("Lavender", ElledorColors.Lavender);
            NameToColor.Add("LavenderBlush", ElledorColors.LavenderBlush);
            NameToColor.Add("LawnGreen", ElledorColors.LawnGreen);
            NameToColor.Add("LemonChiffon", ElledorColors.LemonChiffon);
            NameToColor.Add("LightBlue", ElledorColors.LightBlue);
            NameToColor.Add("LightCoral", ElledorColors.LightCoral);
            NameToColor.Add("LightCyan", ElledorColors.LightCyan);
            NameToColor.Add("LightGoldenrodYellow", ElledorColors.LightGoldenrodYellow);
            NameToColor.Add("LightGray", ElledorColors.LightGray);
            NameToColor.Add("LightGreen", ElledorColors.LightGreen);
            NameToColor.Add("LightPink", ElledorColors.LightPink);
            NameToColor.Add("LightSalmon", ElledorColors.LightSalmon);
            NameToColor.Add("LightSeaGreen", ElledorColors.LightSeaGreen);
            NameToColor.Add("LightSkyBlue", ElledorColors.LightSkyBlue);
            NameToColor.Add("LightSlateGray", ElledorColors.LightSlateGray);
            NameToColor.Add("LightSteelBlue", ElledorColors.LightSteelBlue);
            NameToColor.Add("LightYellow", ElledorColors.LightYellow);
            NameToColor.Add("Lime", ElledorColors.Lime);
            NameToColor.Add("LimeGreen", ElledorColors.LimeGreen);
            NameToColor.Add("Linen", ElledorColors.Linen);
            // Same color as Fuchsia; both names stay in this map even though only one can survive
            // in ColorToName.
            NameToColor.Add("Magenta", ElledorColors.Magenta);
            NameToColor.Add("Maroon", ElledorColors.Maroon);
            NameToColor.Add("MediumAquamarine", ElledorColors.MediumAquamarine);
            NameToColor.Add("MediumBlue", ElledorColors.MediumBlue);
            NameToColor.Add("MediumOrchid", ElledorColors.MediumOrchid);
            NameToColor.Add("MediumPurple", ElledorColors.MediumPurple);
            NameToColor.Add("MediumSeaGreen", ElledorColors.MediumSeaGreen);
            NameToColor.Add("MediumSlateBlue", ElledorColors.MediumSlateBlue);
            NameToColor.Add("MediumSpringGreen", ElledorColors.MediumSpringGreen);
            NameToColor.Add("MediumTurquoise", ElledorColors.MediumTurquoise);
            NameToColor.Add("MediumVioletRed", ElledorColors.MediumVioletRed);
            NameToColor.Add("MidnightBlue", ElledorColors.MidnightBlue);
            NameToColor.Add("MintCream", ElledorColors.MintCream);
            NameToColor.Add("MistyRose", ElledorColors.MistyRose);
            NameToColor.Add("Moccasin", ElledorColors.Moccasin);
            NameToColor.Add("NavajoWhite", ElledorColors.NavajoWhite);
            NameToColor.Add("Navy", ElledorColors.Navy);
            NameToColor.Add("OldLace", ElledorColors.OldLace);
            NameToColor.Add("Olive", ElledorColors.Olive);
            NameToColor.Add("OliveDrab", ElledorColors.OliveDrab);
            NameToColor.Add("Orange", ElledorColors.Orange);
            NameToColor.Add("OrangeRed", ElledorColors.OrangeRed);
            NameToColor.Add("Orchid", ElledorColors.Orchid);
            NameToColor.Add("PaleGoldenrod", ElledorColors.PaleGoldenrod);
            NameToColor.Add("PaleGreen", ElledorColors.PaleGreen);
            NameToColor.Add("PaleTurquoise", ElledorColors.PaleTurquoise);
            NameToColor.Add("PaleVioletRed", ElledorColors.PaleVioletRed);
            NameToColor.Add("PapayaWhip", ElledorColors.PapayaWhip);
            NameToColor.Add("PeachPuff", ElledorColors.PeachPuff);
            NameToColor.Add("Peru", ElledorColors.Peru);
            NameToColor.Add("Pink", ElledorColors.Pink);
            NameToColor.Add("Plum", ElledorColors.Plum);
            NameToColor.Add("PowderBlue", ElledorColors.PowderBlue);
            NameToColor.Add("Purple", ElledorColors.Purple);
            NameToColor.Add("Red", ElledorColors.Red);
            NameToColor.Add("RosyBrown", ElledorColors.RosyBrown);
            NameToColor.Add("RoyalBlue", ElledorColors.RoyalBlue);
            NameToColor.Add("SaddleBrown", ElledorColors.SaddleBrown);
            NameToColor.Add("Salmon", ElledorColors.Salmon);
            NameToColor.Add("SandyBrown", ElledorColors.SandyBrown);
            NameToColor.Add("SeaGreen", ElledorColors.SeaGreen);
            NameToColor.Add("SeaShell", ElledorColors.SeaShell);
            NameToColor.Add("Sienna", ElledorColors.Sienna);
            NameToColor.Add("Silver", ElledorColors.Silver);
            NameToColor.Add("SkyBlue", ElledorColors.SkyBlue);
            NameToColor.Add("SlateBlue", ElledorColors.SlateBlue);
            NameToColor.Add("SlateGray", ElledorColors.SlateGray);
            NameToColor.Add("Snow", ElledorColors.Snow);
            NameToColor.Add("SpringGreen", ElledorColors.SpringGreen);
            NameToColor.Add("SteelBlue", ElledorColors.SteelBlue);
            NameToColor.Add("Tan", ElledorColors.Tan);
            NameToColor.Add("Teal", ElledorColors.Teal);
            NameToColor.Add("Thistle", ElledorColors.Thistle);
            NameToColor.Add("Tomato", ElledorColors.Tomato);
            // This is the only alpha-0 entry, so IsNamedColor on a fully transparent color is true
            // only when its RGB is 255,255,255.
            NameToColor.Add("Transparent", ElledorColors.Transparent);
            NameToColor.Add("Turquoise", ElledorColors.Turquoise);
            NameToColor.Add("Violet", ElledorColors.Violet);
            NameToColor.Add("Wheat", ElledorColors.Wheat);
            NameToColor.Add("White", ElledorColors.White);
            NameToColor.Add("WhiteSmoke", ElledorColors.WhiteSmoke);
            NameToColor.Add("Yellow", ElledorColors.Yellow);
            NameToColor.Add("YellowGreen", ElledorColors.YellowGreen);

            // Runs after every Add so the inversion sees the complete name list.
            foreach (string colorName in NameToColor.Keys)
            {
                // The indexer read cannot miss, because the key comes from this same dictionary's
                // key set and only ColorToName is written inside the loop.
                Windows.UI.Color color = NameToColor[colorName];

                // Uses indexer assignment, not Add, so a color reached a second time (Aqua/Cyan,
                // Fuchsia/Magenta) overwrites the earlier name instead of throwing. The name kept
                // is whichever one of the pair the enumeration visits last.
                ColorToName[color] = colorName;
            }
        }
    }
}
