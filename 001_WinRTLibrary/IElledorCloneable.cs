namespace Stimulsoft.Base
{
    /// <summary>
    /// An object that makes a copy of itself.
    /// </summary>
    public interface IElledorCloneable
    {
        #region Methods
        /// <summary>
        /// Returns a copy of the object.
        /// </summary>
        object Clone();
        #endregion
    }
}
