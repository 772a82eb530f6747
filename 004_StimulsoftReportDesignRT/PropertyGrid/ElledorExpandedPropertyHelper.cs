/*
 * Keeps, in static state shared by every caller, whether each property category is expanded.
 * GetValue seeds a category it has not seen with isFirst and stores it, so later calls return the
 * stored value. SetValue adds or overwrites.
 */
using System.Collections.Generic;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.PropertyGrid
{
	internal static class ElledorExpandedPropertyHelper
	{
        private static Dictionary<ElledorPropertyCategories, bool> expandedlist =
            new Dictionary<ElledorPropertyCategories, bool>();
		public static bool GetValue(ElledorPropertyCategories category, bool isFirst)
		{
			if (!expandedlist.ContainsKey(category))
			{
			    bool exp = isFirst;
                expandedlist.Add(category, exp);
				return exp;
			}
			return expandedlist[category];
		}

		public static void SetValue(ElledorPropertyCategories category, bool value)
		{
			if (!expandedlist.ContainsKey(category))
			{
				expandedlist.Add(category, value);
			}
			else
			{
				expandedlist[category] = value;
			}
		}
	}
}
