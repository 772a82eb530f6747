// Stand-in for the report engine: the events that the designer raises for every report (loaded, saving, saved,
// exit); a handler of SavingReportInDesigner may save the report itself.
using System;

namespace Stimulsoft.Report.Events
{
    public partial class ElledorGlobalEvents
    {
        #region Events
        /// <summary>
        /// Occurs when the designer has loaded a report (the sender is the designer).
        /// </summary>
        public event EventHandler LoadedReportInDesigner;

        /// <summary>
        /// Occurs before the designer saves its report (the sender is the designer); a handler that saves the report
        /// itself sets Processed.
        /// </summary>
        public event EventHandler<ElledorSavingObjectEventArgs> SavingReportInDesigner;

        /// <summary>
        /// Occurs when the designer has saved its report (the sender is the designer).
        /// </summary>
        public event EventHandler SavedReportInDesigner;

        /// <summary>
        /// Occurs when the designer is closed (the sender is the designer).
        /// </summary>
        public event EventHandler ExitDesigner;
        #endregion

        #region Methods
        public void InvokeLoadedReportInDesigner(object sender)
        {
            var handler = this.LoadedReportInDesigner;
            if (handler != null) handler(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Raises SavingReportInDesigner and returns whether a handler saved the report itself.
        /// </summary>
        public bool InvokeSavingReportInDesigner(object sender, bool saveAs)
        {
            var handler = this.SavingReportInDesigner;
            if (handler == null) return false;

            var e = new ElledorSavingObjectEventArgs();
            handler(sender, e);
            return e.Processed;
        }

        public void InvokeSavedReportInDesigner(object sender)
        {
            var handler = this.SavedReportInDesigner;
            if (handler != null) handler(sender, EventArgs.Empty);
        }

        public void InvokeExitDesigner(object sender)
        {
            var handler = this.ExitDesigner;
            if (handler != null) handler(sender, EventArgs.Empty);
        }
        #endregion
    }

    /// <summary>
    /// The data of SavingReportInDesigner: whether a handler has saved the report.
    /// </summary>
    public class ElledorSavingObjectEventArgs : EventArgs
    {
        #region Properties
        public bool Processed { get; set; }
        #endregion
    }
}
