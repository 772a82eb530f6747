namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    /// <summary>
    /// The control that asks the user for a single value of a variable.
    /// </summary>
    internal interface IElledorValueItemControl
    {
        #region Properties
        /// <summary>
        /// Gets the value the user gave, of the variable's type; null when not assigned.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Identifies the kind of user request that this value control serves.
        /// </summary>
        ElledorRequestFromUserType RequestFromUserType { get; }
        #endregion
    }
}
