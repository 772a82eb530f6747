namespace Stimulsoft.Report.Design.RT.PropertyGrid
{
    /// <summary>
    /// The page of ElledorBandPage that a property opens (ElledorBandPage reads it as the index of its page).
    /// </summary>
    internal enum ElledorPropertyEditorWindowMode
    {
        /// <summary>
        /// The value is read as a page index, so renumbering it changes which page opens.
        /// </summary>
        SelectMasterComponent = 2
    }
}
