using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Core
{
    /// <summary>
    /// What a program can ask of a report viewer: its pages, its tools and its progress bar.
    /// </summary>
    public interface IElledorViewerControl
    {
        #region Properties
        /// <summary>
        /// Gets the number of rendered pages of the shown report.
        /// </summary>
        int TotalPageCount { get; }

        /// <summary>
        /// Tells whether the find tool is turned on.
        /// </summary>
        bool IsToolFindActivated { get; }

        bool IsToolEditorActivated { get; }

        bool IsHandModeActivated { get; }

        /// <summary>
        /// Tells whether the progress bar is shown now.
        /// </summary>
        bool IsProgressBarVisible { get; }

        /// <summary>
        /// Gets the panel of the viewer's toolbar.
        /// </summary>
        StackPanel ToolbarPanel { get; }
        #endregion

        #region Methods
        /// <summary>
        /// The message may be left null.
        /// </summary>
        void ShowProgressBar(string message = null);

        void HideProgressBar();

        /// <summary>
        /// Turns the editor of the report's editable components on.
        /// </summary>
        void OpenEditor();

        /// <summary>
        /// Gives the shown report to the Share charm.
        /// </summary>
        void RegisterShare();

        /// <summary>
        /// Takes back what RegisterShare gave to the Share charm.
        /// </summary>
        void UnregisterShare();
        #endregion
    }
}
