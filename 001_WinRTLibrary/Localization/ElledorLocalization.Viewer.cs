namespace Stimulsoft.Base.Localization
{
    /// <summary>
    /// The members of the localization that the viewer (Stimulsoft.Report.Viewer.RT) uses.
    /// </summary>
    public static partial class ElledorLocalization
    {
        #region Methods
        /// <summary>
        /// Returns the translation of a string without its access-key marks (as GetEx(category, key)) and, by the flags,
        /// without its trailing marks: 2 removes a trailing "...", 8 removes a trailing ':'.
        /// </summary>
        public static string GetEx(string category, string key, int flags)
        {
            // A null or empty translation is returned as it is, before any trimming.
            string text = GetEx(category, key);
            if (string.IsNullOrEmpty(text)) return text;

            // Trailing whitespace is trimmed first, so "Open... " still ends with "..." for the
            // test below.
            text = text.TrimEnd();
            // Dots are removed before the colon, so with flags 10, "Filter: ..." becomes "Filter:"
            // and then "Filter".
            if ((flags & 2) != 0 && text.EndsWith("...")) text = text.Substring(0, text.Length - 3).TrimEnd();
            if ((flags & 8) != 0 && text.EndsWith(":")) text = text.Substring(0, text.Length - 1).TrimEnd();
            return text;
        }
        #endregion
    }
}
