using System.Collections.Generic;

namespace Stimulsoft.Base.Localization
{
    /// <summary>
    /// Holds the loaded translations of the user interface strings, by category and key.
    /// </summary>
    public static partial class ElledorLocalization
    {
        #region Fields
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        #endregion

        #region Methods
        /// <summary>
        /// Category and key are joined with a dot into one dictionary key, e.g. ("Buttons", "Ok")
        /// gives "Buttons.Ok".
        /// </summary>
        private static string GetFullKey(string category, string key)
        {
            return category + "." + key;
        }

        /// <summary>
        /// Loads the translation of a string.
        /// </summary>
        /// <param name="category">The category of the string.</param>
        /// <param name="key">The key of the string in its category.</param>
        /// <param name="value">The translated string.</param>
        public static void Add(string category, string key, string value)
        {
            // The indexer overwrites, so adding the same category and key again replaces the
            // earlier translation.
            strings[GetFullKey(category, key)] = value;
        }

        /// <summary>
        /// Returns the translation of a string.
        /// </summary>
        /// <param name="category">The category of the string.</param>
        /// <param name="key">The key of the string in its category.</param>
        /// <param name="keyIfMissing">If true, the key is returned when no translation is loaded.</param>
        /// <returns>The translated string; the key or null (see keyIfMissing) when no translation is loaded.</returns>
        public static string Get(string category, string key, bool keyIfMissing)
        {
            string value;
            // Lookup uses the same joined key as Add, so both must build it through GetFullKey.
            if (strings.TryGetValue(GetFullKey(category, key), out value)) return value;

            // Callers that pass keyIfMissing as false must handle null; with true, the bare key
            // (without its category) is shown instead.
            return keyIfMissing ? key : null;
        }
        #endregion
    }
}
