/*
 * Collects component items in an observable list. Add builds each item from category, index and
 * service, and both enumerators walk that list in insertion order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal class ElledorComponentItemCollection : IEnumerable<ElledorComponentItem>
    {
        public IEnumerator<ElledorComponentItem> GetEnumerator()
        {
            return ((IEnumerable<ElledorComponentItem>)this.ItemCollection).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator forwards to the generic one, so both iterate the same
            // list.
            return ((IEnumerable<ElledorComponentItem>)this).GetEnumerator();
        }

        public void Add(string category, int categoryIndex, ElledorComponent service)
        {
            var item = new ElledorComponentItem(category, categoryIndex, service);
            ItemCollection.Add(item);
        }

        /// <summary>
        /// Items added straight to this list bypass Add but are still enumerated.
        /// </summary>
        public ObservableCollection<ElledorComponentItem> ItemCollection = new ObservableCollection<ElledorComponentItem>();
    }
}
