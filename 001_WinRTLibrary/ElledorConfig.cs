namespace Stimulsoft.Base
{
    /// <summary>
    /// The configuration of the product on the machine it runs on.
    /// </summary>
    public static partial class ElledorConfig
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the application runs on Windows 10; null while it is not known.
        /// </summary>
        public static bool? IsWinRT10 { get; set; }
        #endregion
    }
}
