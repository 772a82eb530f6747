using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Design.RT.Editors
{
    /// <summary>
    /// Opens the editors of a text component from the designer.
    /// </summary>
    internal static class ElledorTextEditor
    {
        #region Methods
        /// <summary>
        /// Opens the system text editor on a text: its expression, data column, system variable or total.
        /// </summary>
        public static void EditSystemText(IElledorDesignerBase designer, ElledorText text)
        {
            // A null text opens nothing. The designer must be an ElledorDesignerControl, or the
            // cast throws. Items follow the order read in
            // ElledorSystemTextEditorPage.OnNavigatedTo.
            if (text == null) return;

            ((ElledorDesignerControl)designer).Navigate(typeof(ElledorSystemTextEditorPage), new object[] { designer, text });
        }
        #endregion
    }
}
