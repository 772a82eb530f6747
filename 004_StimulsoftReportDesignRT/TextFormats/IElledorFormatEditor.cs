using System;

namespace Stimulsoft.Report.Design.RT.TextFormats
{
    /// <summary>
    /// The panel of the text format editor that edits the settings of one kind of format.
    /// </summary>
    internal interface IElledorFormatEditor
    {
        #region Events
        /// <summary>
        /// Occurs when a setting changes, so that the editor shows the sample again.
        /// </summary>
        event EventHandler UpdateSample;
        #endregion

        #region Methods
        /// <summary>
        /// Writes the settings of the panel to the format it edits.
        /// </summary>
        void SaveSettings();
        #endregion
    }
}
