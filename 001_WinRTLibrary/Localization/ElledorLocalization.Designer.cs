namespace Stimulsoft.Base.Localization
{
    /// <summary>
    /// The members of the localization that the designer (Stimulsoft.Report.Design.RT) uses.
    /// </summary>
    public static partial class ElledorLocalization
    {
        #region Methods
        /// <summary>
        /// Returns the translation of a string without its access-key marks and without the trailing marks the mode
        /// names.
        /// </summary>
        public static string GetEx(string category, string key, ElledorTextCleanMode mode)
        {
            return GetEx(category, key, (int)mode);
        }
        #endregion
    }
}
