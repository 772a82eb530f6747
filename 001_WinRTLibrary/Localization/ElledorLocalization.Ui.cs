using System;
using System.Text;

namespace Stimulsoft.Base.Localization
{
    /// <summary>
    /// The members of the localization that the user interface (Stimulsoft.Controls.RT) uses.
    /// </summary>
    public static partial class ElledorLocalization
    {
        #region Events
        /// <summary>
        /// Occurs when another set of translations has been loaded.
        /// </summary>
        public static event EventHandler LocalizationChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Returns the translation of a string, or its key when no translation is loaded.
        /// </summary>
        public static string Get(string category, string key)
        {
            // Passes true, so the key comes back when no translation is loaded.
            return Get(category, key, true);
        }

        /// <summary>
        /// Returns the translation of a string without its access-key marks: a single '&amp;' is removed, '&amp;&amp;' stands for '&amp;'.
        /// </summary>
        public static string GetEx(string category, string key)
        {
            return RemoveAccessKeyMarks(Get(category, key));
        }

        /// <summary>
        /// Removes the access-key marks ('&amp;') from a string; '&amp;&amp;' becomes '&amp;'.
        /// </summary>
        public static string RemoveAccessKeyMarks(string text)
        {
            // Null or empty text comes back as it is, and text without '&' is returned without
            // copying.
            if (string.IsNullOrEmpty(text) || text.IndexOf('&') < 0) return text;

            var sb = new StringBuilder(text.Length);
            for (int index = 0; index < text.Length; index++)
            {
                char c = text[index];
                if (c == '&')
                {
                    // "R&&D" becomes "R&D"; the index skips the second '&' so it is not read as a
                    // mark.
                    if (index + 1 < text.Length && text[index + 1] == '&')
                    {
                        sb.Append('&');
                        index++;
                    }
                    // A single '&' is dropped, one at the end too: "Save &As" becomes "Save As".
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion
    }
}
