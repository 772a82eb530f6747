namespace Stimulsoft.Report.Design.RT.Editors
{
    /// <summary>
    /// The editor of a band whose pages (sort, filters) list the columns of the band's data.
    /// </summary>
    internal interface IElledorBandEditorPage
    {
        #region Properties
        /// <summary>
        /// Gets or sets the data source or business object chosen in the editor, whose columns the expression editor lists.
        /// </summary>
        object CurrentDataSourceOrBusinessObject { get; set; }
        #endregion
    }
}
