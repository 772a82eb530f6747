/*
 * Collects every enabled export service from configuration and groups them by the category each
 * service reports. Each service becomes an item carrying its category name and index. Items are
 * sorted by that index and then grouped by name, so the result is one keyed list per category, in
 * the order the sorted sequence first reaches each category.
 */
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Base;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Export;
using System.ComponentModel;

namespace Stimulsoft.Report.Viewer.RT.Export
{
    internal static class ElledorExportData
    {
        public static List<ElledorGroupInfoList> GetGroupsByCategory()
        {
            var services = ElledorConfig.GetServices(ElledorLoadServiceType.Services);
            var lst = new ElledorExportItemCollection();
            // Cast throws InvalidCastException if configuration returns a service that is not an
            // ElledorExportService; disabled services are dropped before any item is built.
            foreach (var exp in services.Cast<ElledorExportService>().Where(exp => exp.ServiceEnabled))
            {
                lst.Add(exp, exp.GroupCategory, exp.GroupCategoryIndex);
            }
            var finalList = new List<ElledorGroupInfoList>();
            // GroupBy keeps the first-seen order of keys and, inside a group, the sorted order.
            // For example, items (B, 2), (A, 1), (B, 0) sort to B0, A1, B2, giving groups B then
            // A.
            var list = lst.OrderBy(item => item.CategoryIndex).GroupBy(item => item.Category).Select(g => new { GroupName = g.Key, Items = g });
            foreach (var g in list)
            {
                var l = new ElledorGroupInfoList { Key = g.GroupName };
                l.AddRange(g.Items);
                finalList.Add(l);
            }
            return finalList;
        }

        internal sealed class ElledorGroupInfoList : List<ElledorExportItem>
        {
            private string key;

            /// <summary>
            /// Holds the category name so each list carries its group label beside its items.
            /// </summary>
            public string Key
            {
                get { return key; }
                set { key = value; }
            }

            /// <summary>
            /// Hides List's struct enumerator and returns it through the interface instead; the
            /// items it yields are the same.
            /// </summary>
            public new IEnumerator<ElledorExportItem> GetEnumerator()
            {
                return base.GetEnumerator();
            }
        }
    }
}
