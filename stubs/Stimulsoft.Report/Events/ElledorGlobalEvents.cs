// Stand-in for the report engine: the events raised for every report.
using System;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Events
{
    /// <summary>
    /// The events that the engine raises for every report.
    /// </summary>
    public partial class ElledorGlobalEvents
    {
        #region Events
        /// <summary>
        /// Occurs when the viewer ends editing a component (the sender is the component).
        /// </summary>
        public event EventHandler EndEditingInPreview;

        /// <summary>
        /// Occurs when the viewer turns its editor on for a report (the sender is the report).
        /// </summary>
        public event EventHandler EnableEditorMode;
        #endregion

        #region Methods
        public void InvokeEndEditingInPreview(ElledorComponent component)
        {
            var handler = this.EndEditingInPreview;
            if (handler != null) handler(component, EventArgs.Empty);
        }

        public void InvokeEnableEditorMode(ElledorReport report)
        {
            var handler = this.EnableEditorMode;
            if (handler != null) handler(report, EventArgs.Empty);
        }
        #endregion
    }
}
