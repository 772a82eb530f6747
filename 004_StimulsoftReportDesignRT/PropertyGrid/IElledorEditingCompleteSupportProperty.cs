namespace Stimulsoft.Report.Design.RT.PropertyGrid
{
    /// <summary>
    /// An editor row of the property grid whose value is edited on a page of the designer: the page calls
    /// EditingComplete when it closes, and the row shows the new value.
    /// </summary>
    internal interface IElledorEditingCompleteSupportProperty
    {
        /// <summary>
        /// Runs after the page has closed; show the value the page left.
        /// </summary>
        void EditingComplete();
    }
}
