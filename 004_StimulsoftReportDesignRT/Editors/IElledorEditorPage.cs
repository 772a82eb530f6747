namespace Stimulsoft.Report.Design.RT.Editors
{
    /// <summary>
    /// A page of a component's editor (band, page setup, text...): it keeps what the user entered in the editor's states
    /// when the user leaves it, so that the editor writes it back on OK.
    /// </summary>
    internal interface IElledorEditorPage
    {
        #region Methods
        /// <summary>
        /// Keeps the values of the page in the states of its editor.
        /// </summary>
        void SaveState();
        #endregion
    }
}
