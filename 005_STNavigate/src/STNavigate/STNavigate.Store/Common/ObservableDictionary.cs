/*
 * Dictionary of string keys that raises MapChanged after each change made through its own indexer,
 * Add, Remove or Clear, passing the kind of change and the key. These members hide the base ones
 * with new, so changes made through a reference typed as Dictionary<string, object> raise no
 * event.
 */
using System.Collections.Generic;
using Windows.Foundation.Collections;

namespace STNavigate.Common
{
    /// <summary>
    /// The page's view model: a dictionary that tells its observers (the page's bindings) of each change.
    /// </summary>
    public class ObservableDictionary : Dictionary<string, object>, IObservableMap<string, object>
    {
        #region Events
        public event MapChangedEventHandler<string, object> MapChanged;
        #endregion

        #region Properties
        public new object this[string key]
        {
            get
            {
                return base[key];
            }
            set
            {
                // Checked before the write, since afterwards the key always exists: setting an
                // absent key reports ItemInserted, an existing one ItemChanged.
                bool exists = this.ContainsKey(key);
                base[key] = value;
                this.OnMapChanged(exists ? CollectionChange.ItemChanged : CollectionChange.ItemInserted, key);
            }
        }
        #endregion

        #region Methods
        public new void Add(string key, object value)
        {
            // A duplicate key throws here, before any event is raised.
            base.Add(key, value);
            this.OnMapChanged(CollectionChange.ItemInserted, key);
        }

        public new bool Remove(string key)
        {
            // A missing key raises no event and returns false.
            if (!base.Remove(key)) return false;
            this.OnMapChanged(CollectionChange.ItemRemoved, key);
            return true;
        }

        public new void Clear()
        {
            base.Clear();
            // Reset carries a null key because it concerns every entry.
            this.OnMapChanged(CollectionChange.Reset, null);
        }

        private void OnMapChanged(CollectionChange change, string key)
        {
            if (this.MapChanged != null)
            {
                this.MapChanged(this, new MapChangedEventArgs(change, key));
            }
        }
        #endregion

        #region MapChangedEventArgs
        private class MapChangedEventArgs : IMapChangedEventArgs<string>
        {
            public CollectionChange CollectionChange { get; private set; }

            public string Key { get; private set; }

            public MapChangedEventArgs(CollectionChange change, string key)
            {
                this.CollectionChange = change;
                this.Key = key;
            }
        }
        #endregion
    }
}
