using System;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT
{
    /// <summary>
    /// The window of the designer's options (its settings "Designer"): whether undo and redo are kept. Closing the
    /// window stores the options and tells the designer's parts through Changed.
    /// </summary>
    internal sealed class ElledorGuiOptionsControl : ElledorWindow
    {
        #region Events
        /// <summary>
        /// Occurs when the options window has stored the options.
        /// </summary>
        public static event EventHandler Changed;
        #endregion

        #region Fields
        private readonly CheckBox checkBoxUndoRedo;
        #endregion

        #region Handlers
        private void ThisClosed(object sender, EventArgs e)
        {
            // The option is stored on every close, before Changed is raised, so subscribers read
            // the new value.
            ElledorSettings.Set("Designer", "UndoRedoEnabled", this.checkBoxUndoRedo.IsChecked == true);
            // The delegate is copied so that an unsubscription between the test and the call
            // cannot leave it null.
            var handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion

        #region Constructor
        public ElledorGuiOptionsControl()
        {
            this.Title = ElledorLocalization.Get("FormOptions", "title");
            this.checkBoxUndoRedo = new CheckBox
            {
                Margin = new Thickness(12),
                Content = ElledorLocalization.Get("FormOptions", "UndoRedo"),
                IsChecked = ElledorSettings.GetBool("Designer", "UndoRedoEnabled", true)
            };
            this.Content = this.checkBoxUndoRedo;
            this.Closed += this.ThisClosed;
        }
        #endregion
    }
}
