/*
 * Maps each kind of icon set used by conditions to its ordered icons, and loads an icon's image
 * from a packaged path. GetIconSet returns a copy of the table entry, so a caller can change the
 * array without touching the shared table. The Full kind is not stored and is built from the whole
 * icon enumeration instead. GetIcon forms the image path from the icon's name and passes it, with
 * the icon, to the image loader of ElledorIconSetConditionZoneControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report.Components;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.Conditions
{
    /// <summary>
    /// The icons of each icon set of the icon set conditions, from the icon for the highest values down, and their images.
    /// </summary>
    internal static class ElledorIconSetHelper
    {
        #region Fields
        /// <summary>
        /// A static table shared by all callers. In each array the first icon is for the highest
        /// values, and the array length matches the count at the end of the set's name (3, 4 or 5).
        /// Full, None and Custom are not keys. TrafficLights3 and TrafficLightsRimmed3 hold the
        /// same icons, so both sets yield equal arrays.
        /// </summary>
        private static readonly Dictionary<ElledorIconSet, ElledorIcon[]> iconSets = new Dictionary<ElledorIconSet, ElledorIcon[]>
        {
            { ElledorIconSet.ArrowsColored3, new[] { ElledorIcon.ArrowUpGreen, ElledorIcon.ArrowRightYellow, ElledorIcon.ArrowDownRed } },
            { ElledorIconSet.ArrowsGray3, new[] { ElledorIcon.ArrowUpGray, ElledorIcon.ArrowRightGray, ElledorIcon.ArrowDownGray } },
            { ElledorIconSet.Triangles3, new[] { ElledorIcon.TriangleGreen, ElledorIcon.MinusYellow, ElledorIcon.TriangleRed } },
            { ElledorIconSet.Stars3, new[] { ElledorIcon.StarFull, ElledorIcon.StarHalf, ElledorIcon.StarEmpty } },
            { ElledorIconSet.TrafficLights3, new[] { ElledorIcon.CircleGreen, ElledorIcon.CircleYellow, ElledorIcon.CircleRed } },
            { ElledorIconSet.TrafficLightsRimmed3, new[] { ElledorIcon.CircleGreen, ElledorIcon.CircleYellow, ElledorIcon.CircleRed } },
            { ElledorIconSet.Signs3, new[] { ElledorIcon.CircleGreen, ElledorIcon.TriangleYellow, ElledorIcon.RhombusRed } },
            { ElledorIconSet.SymbolsCircled3, new[] { ElledorIcon.CircleCheckGreen, ElledorIcon.CircleExclamationYellow, ElledorIcon.CircleCrossRed } },
            { ElledorIconSet.SymbolsUncircled3, new[] { ElledorIcon.CheckGreen, ElledorIcon.ExclamationYellow, ElledorIcon.CrossRed } },
            { ElledorIconSet.Flags3, new[] { ElledorIcon.FlagGreen, ElledorIcon.FlagYellow, ElledorIcon.FlagRed } },
            { ElledorIconSet.Ratings3, new[] { ElledorIcon.Rating4, ElledorIcon.Rating2, ElledorIcon.Rating0 } },
            { ElledorIconSet.Arrows4, new[] { ElledorIcon.ArrowUpBlue, ElledorIcon.ArrowRightBlue, ElledorIcon.ArrowDownBlue, ElledorIcon.ArrowDownGray } },
            { ElledorIconSet.ArrowsColored4, new[] { ElledorIcon.ArrowUpGreen, ElledorIcon.ArrowRightUpYellow, ElledorIcon.ArrowRightDownYellow, ElledorIcon.ArrowDownRed } },
            { ElledorIconSet.ArrowsGray4, new[] { ElledorIcon.ArrowUpGray, ElledorIcon.ArrowRightUpGray, ElledorIcon.ArrowRightDownGray, ElledorIcon.ArrowDownGray } },
            { ElledorIconSet.RedToBlack4, new[] { ElledorIcon.CircleRed, ElledorIcon.CircleRedToBlack, ElledorIcon.CircleGray, ElledorIcon.CircleBlack } },
            { ElledorIconSet.TrafficLights4, new[] { ElledorIcon.CircleGreen, ElledorIcon.CircleYellow, ElledorIcon.CircleRed, ElledorIcon.CircleBlack } },
            { ElledorIconSet.Latin4, new[] { ElledorIcon.LatinA, ElledorIcon.LatinB, ElledorIcon.LatinC, ElledorIcon.LatinD } },
            { ElledorIconSet.Ratings4, new[] { ElledorIcon.Rating4, ElledorIcon.Rating3, ElledorIcon.Rating2, ElledorIcon.Rating1 } },
            { ElledorIconSet.ArrowsColored5, new[] { ElledorIcon.ArrowUpGreen, ElledorIcon.ArrowRightUpYellow, ElledorIcon.ArrowRightYellow, ElledorIcon.ArrowRightDownYellow, ElledorIcon.ArrowDownRed } },
            { ElledorIconSet.ArrowsGray5, new[] { ElledorIcon.ArrowUpGray, ElledorIcon.ArrowRightUpGray, ElledorIcon.ArrowRightGray, ElledorIcon.ArrowRightDownGray, ElledorIcon.ArrowDownGray } },
            { ElledorIconSet.Quarters5, new[] { ElledorIcon.QuarterFull, ElledorIcon.QuarterThreeFourth, ElledorIcon.QuarterHalf, ElledorIcon.QuarterQuarter, ElledorIcon.QuarterNone } },
            { ElledorIconSet.QuartersGreen5, new[] { ElledorIcon.QuarterFullGreen, ElledorIcon.QuarterThreeFourthGreen, ElledorIcon.QuarterHalfGreen, ElledorIcon.QuarterQuarterGreen, ElledorIcon.QuarterNoneGreen } },
            { ElledorIconSet.QuartersRed5, new[] { ElledorIcon.QuarterFullRed, ElledorIcon.QuarterThreeFourthRed, ElledorIcon.QuarterHalfRed, ElledorIcon.QuarterQuarterRed, ElledorIcon.QuarterNoneRed } },
            { ElledorIconSet.Ratings5, new[] { ElledorIcon.Rating4, ElledorIcon.Rating3, ElledorIcon.Rating2, ElledorIcon.Rating1, ElledorIcon.Rating0 } },
            { ElledorIconSet.Squares5, new[] { ElledorIcon.Square4, ElledorIcon.Square3, ElledorIcon.Square2, ElledorIcon.Square1, ElledorIcon.Square0 } },
            { ElledorIconSet.Stars5, new[] { ElledorIcon.StarFull, ElledorIcon.StarThreeFourth, ElledorIcon.StarHalf, ElledorIcon.StarQuarter, ElledorIcon.StarEmpty } }
        };
        #endregion

        #region Methods
        /// <summary>
        /// Returns the icons of a set, from the one for the highest values down; every icon for Full; none for None and Custom.
        /// </summary>
        public static ElledorIcon[] GetIconSet(ElledorIconSet iconSet)
        {
            // Full takes every member of the icon enumeration except None, in declared order, and
            // builds a new array on each call.
            if (iconSet == ElledorIconSet.Full)
                return Enum.GetValues(typeof(ElledorIcon)).Cast<ElledorIcon>().Where(icon => icon != ElledorIcon.None).ToArray();

            ElledorIcon[] icons;
            // The clone keeps callers from altering the shared table. Because icons are enum
            // values, the copy is complete. A set with no entry yields an empty array, never null.
            return iconSets.TryGetValue(iconSet, out icons) ? (ElledorIcon[])icons.Clone() : new ElledorIcon[0];
        }

        /// <summary>
        /// Returns the image of an icon (from the designer's images); null for None.
        /// </summary>
        public static Image GetIcon(ElledorIcon icon)
        {
            // None has no image, so callers must handle a null result.
            if (icon == ElledorIcon.None) return null;

            // The file name is the enum member's name plus .png, for example ArrowUpGreen.png.
            // Renaming a member therefore needs the image file renamed as well.
            var url = string.Format("ms-appx:///Stimulsoft.Report.Design.RT/Images/Conditions/Icons/{0}.png", icon);
            return ElledorIconSetConditionZoneControl.GetImage(url, icon);
        }
        #endregion
    }
}
