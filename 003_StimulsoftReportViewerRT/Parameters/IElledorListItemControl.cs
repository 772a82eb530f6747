namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    /// <summary>
    /// The control of one element of a list variable.
    /// </summary>
    internal interface IElledorListItemControl
    {
        #region Properties
        /// <summary>
        /// Gets the element the user gave, of the list's element type.
        /// </summary>
        object Value { get; }
        #endregion
    }
}
