namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    /// <summary>
    /// The control that asks the user for a range (From, To) of a variable.
    /// </summary>
    internal interface IElledorRangeItemControl
    {
        #region Properties
        /// <summary>
        /// Gets the range the user gave, of the variable's range type.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Identifies the kind of user request that this range control serves.
        /// </summary>
        ElledorRequestFromUserType RequestFromUserType { get; }
        #endregion
    }
}
