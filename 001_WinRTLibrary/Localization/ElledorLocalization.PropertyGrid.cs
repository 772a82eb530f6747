using System.Linq;

namespace Stimulsoft.Base.Localization
{
    public static partial class ElledorLocalization
    {
        #region Methods
        /// <summary>
        /// Returns the keys of the strings loaded in a category, in the order they were loaded.
        /// </summary>
        /// <param name="category">The category of the strings.</param>
        public static string[] GetKeys(string category)
        {
            // The full key of an empty key in the category is the prefix; each matching key is
            // returned without it.
            var prefix = GetFullKey(category, string.Empty);
            return strings.Keys.Where(fullKey => fullKey.StartsWith(prefix)).Select(fullKey => fullKey.Substring(prefix.Length)).ToArray();
        }

        /// <summary>
        /// Returns the translation of an enumeration value (the key is the enumeration's name followed by the value's),
        /// or null when none is loaded.
        /// </summary>
        public static string GetEnumValue(string key)
        {
            // Passes false, unlike Get(category, key), so a missing translation gives null rather
            // than the key.
            return Get("PropertyEnum", key, false);
        }
        #endregion
    }
}
