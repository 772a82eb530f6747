using System;

namespace Stimulsoft.Base.Localization
{
    /// <summary>
    /// The trailing marks removed from a translated string: a trailing "..." and a trailing ':'.
    /// </summary>
    [Flags]
    public enum ElledorTextCleanMode
    {
        None = 0,
        /// <summary>
        /// These values are the flags that GetEx(category, key, flags) tests, so they must stay 2
        /// and 8.
        /// </summary>
        RemoveDots = 2,
        RemoveColon = 8,
        All = RemoveDots | RemoveColon
    }
}
