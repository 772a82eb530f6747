namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    /// <summary>
    /// The control that asks the user for the elements of a list variable.
    /// </summary>
    internal interface IElledorListButtonX
    {
        #region Properties
        /// <summary>
        /// Identifies the kind of user request that this list control serves.
        /// </summary>
        ElledorRequestFromUserType RequestFromUserType { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the list the user gave, of the variable's list type.
        /// </summary>
        object GetResult();
        #endregion
    }
}
