/*
 * Builds localized display names for brush kinds and pen styles on first request and caches them
 * in static arrays. A static constructor subscribes to the localization-changed event, which calls
 * Collect to drop both caches. The next getter call then rebuilds the arrays in the new language.
 */
namespace Stimulsoft.Report.Design.RT.PropertyGrid
{
    #region Using

    using Stimulsoft.Base.Localization;
    using System;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Design;

    #endregion

    internal static class ElledorPropertyGridLocalizationHelper
    {
        private static String[] elledorBrushNames = null;
        public static String[] GetElledorBrushNames()
        {
            if (elledorBrushNames == null)
            {
                // The names are stored in a fixed order: empty, solid, gradient, then glare, at
                // indexes 0 to 3.
                elledorBrushNames = new String[]{ ElledorLocalization.Get("Report", "ElledorEmptyBrush", true), 
                                              ElledorLocalization.Get("Report", "ElledorSolidBrush", true), 
                                              ElledorLocalization.Get("Report", "ElledorGradientBrush", true),
                                              ElledorLocalization.Get("Report", "ElledorGlareBrush", true)};
            }
            return elledorBrushNames;
        }

        private static String[] elledorPenStyleNames = null;
        public static String[] GetElledorPenStyleNames()
        {
            if (elledorPenStyleNames == null)
            {
                // There is one name per enum member, in Enum.GetValues order. Each localization
                // key is the "ElledorPenStyle" prefix followed by the member's name.
                Array styles = Enum.GetValues(typeof(ElledorPenStyle));
                elledorPenStyleNames = new String[styles.Length];
                var i = 0;
                foreach (var style in styles)
                {
                    var name = "ElledorPenStyle" + style;
                    elledorPenStyleNames[i++] = ElledorLocalization.Get("PropertyEnum", name, true);
                }
            }
            return elledorPenStyleNames;
        }

        /// <summary>
        /// The static constructor runs once before the class is first used, so the handler is
        /// subscribed exactly once.
        /// </summary>
        static ElledorPropertyGridLocalizationHelper()
        {
            ElledorLocalization.LocalizationChanged += new EventHandler((param0, param1) =>
			{
				ElledorPropertyGridLocalizationHelper.Collect();
			});
        }

        /// <summary>
        /// Setting the fields to null defers rebuilding until a getter is next called.
        /// </summary>
        internal static void Collect()
        {
            elledorBrushNames = null;
            elledorPenStyleNames = null;
        }
    }
}
