namespace System.Collections
{
    /// <summary>
    /// A hashtable (WinRT has none) whose indexer gives null for a key it does not hold.
    /// </summary>
    public class ElledorHashtable : Hashtable
    {
        #region Methods
        /// <summary>
        /// Returns a shallow copy of this hashtable, as an ElledorHashtable.
        /// </summary>
        public override object Clone()
        {
            // A new ElledorHashtable, so missing keys still give null in the copy.
            var hashtable = new ElledorHashtable();
            // Shallow: keys and values are shared with this table, not copied.
            foreach (DictionaryEntry entry in this)
            {
                hashtable[entry.Key] = entry.Value;
            }
            return hashtable;
        }
        #endregion
    }

    /// <summary>
    /// An ElledorHashtable whose indexer is typed by its keys and values.
    /// </summary>
    public class ElledorHashtable<TKey, TValue> : ElledorHashtable
    {
        #region Properties
        /// <summary>
        /// Gets or sets the value of a key; the default of TValue for a key it does not hold.
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                // The base indexer gives null for a missing key, so no exception is thrown here.
                object value = base[key];
                // A missing key and a value of another type both give default(TValue), e.g. 0 for
                // int.
                return value is TValue ? (TValue)value : default(TValue);
            }
            set
            {
                // A value type is boxed when stored in the untyped base table.
                base[key] = value;
            }
        }
        #endregion
    }
}
