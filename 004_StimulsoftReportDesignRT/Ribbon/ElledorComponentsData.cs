/*
 * Builds the toolbox groups. It loads the component services, labels each with a category name
 * chosen by its toolbox category index, and groups the items by that name in ascending index
 * order. Each group becomes a list that also exposes a localized heading, ready for grouped
 * binding.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.Services;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal static class ElledorComponentsData
    {
        public static List<ElledorGroupInfoList> GetGroupsByCategory()
        {
            var items = ElledorConfig.GetServices(ElledorLoadServiceType.OnlyParentReportAndRtDesigner);

            var itemCollection = new ElledorComponentItemCollection();
            // Index 0, 1 and 2 map to Bands, CrossBands and Components; any other index throws
            // IndexOutOfRangeException at the lookup below.
            var Categories = new string[] { "Bands", "CrossBands", "Components" };

            foreach (ElledorComponent component in items)
            {
                int categoryIndex = component.ToolboxCategoryIndex;
                itemCollection.Add(Categories[categoryIndex], categoryIndex, component);
            }

            var groups = new List<ElledorGroupInfoList>();

            // Sorting by index before grouping makes groups come out as Bands, CrossBands,
            // Components, and a category with no items yields no group at all. The sort is stable,
            // so items keep load order inside each group.
            var groupsData = from c in itemCollection orderby c.CategoryIndex group c by c.Category into g select new { GroupName = g.Key, Items = g };

            foreach (var group in groupsData)
            {
                var groupInfo = new ElledorGroupInfoList(group.GroupName);
                groupInfo.AddRange(group.Items);
                groups.Add(groupInfo);
            }

            return groups;
        }

        /// <summary>
        /// One group's items; Key is the heading shown above them.
        /// </summary>
        internal class ElledorGroupInfoList : List<ElledorComponentItem>, INotifyPropertyChanged
        {
            private readonly string key;
            public ElledorGroupInfoList(string key)
            {
                this.key = key;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            internal void OnPropertyChanged()
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Key"));
            }

            public string Key
            {
                get
                {
                    // Looked up in the "Report" section with the raw category name on each read,
                    // so OnPropertyChanged refreshes the heading.
                    return ElledorLocalization.Get("Report", key, true);
                }
            }

            /// <summary>
            /// Hides List's struct enumerator with the interface type, so callers of this method
            /// get an IEnumerator.
            /// </summary>
            public new IEnumerator<ElledorComponentItem> GetEnumerator()
            {
                return base.GetEnumerator();
            }
        }
    }
}
