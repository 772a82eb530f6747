namespace Stimulsoft.Controls.RT
{
    /// <summary>
    /// The format in which the viewer gives a report to the Share charm.
    /// </summary>
    public enum ElledorFileTypeShareInViewer
    {
        /// <summary>
        /// Kept in the settings by number, so reordering these members changes a saved choice.
        /// </summary>
        mdc,
        pdf,
        pptx,
        html,
        txt,
        docx,
        xls,
        xls2007,
        xlsx,
        cvs,
        dbf
    }
}
