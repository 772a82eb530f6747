namespace Stimulsoft.Base.Services
{
    /// <summary>
    /// A service that a library registers in ElledorConfig (an export, a text format, a style...).
    /// </summary>
    public abstract class ElledorService
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the service is offered to the user.
        /// </summary>
        public bool ServiceEnabled { get; set; } = true;
        #endregion
    }
}
