// Stand-in for the report engine: the options of the engine and the viewer.
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Events;
using Windows.UI;
using Windows.UI.Xaml;

namespace Stimulsoft.Report
{
    /// <summary>
    /// The options of the report engine, the viewer and the WinRT controls.
    /// </summary>
    public static partial class ElledorOptions
    {
        #region class Engine
        public static class Engine
        {
            /// <summary>
            /// Gets the events that the engine raises for every report.
            /// </summary>
            public static ElledorGlobalEvents GlobalEvents { get; } = new ElledorGlobalEvents();
        }
        #endregion

        #region class WinRT
        public static class WinRT
        {
            /// <summary>
            /// Gets or sets whether a viewer loads the controls' theme into the application when it is created.
            /// </summary>
            public static bool AutomaticallyLoadThemeInApplication { get; set; } = true;
        }
        #endregion

        #region class Viewer
        public static class Viewer
        {
            #region class Elements
            /// <summary>
            /// Which buttons and panels the viewer shows.
            /// </summary>
            public static class Elements
            {
                public static Visibility ReportPrintButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility ReportOpenButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility ReportSaveButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility ReportExportButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PageNewButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PageDeleteButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PageSizeButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility BookmarksPanelVisibility { get; set; } = Visibility.Visible;

                public static Visibility ToolEditorButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility ToolFindButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PageFirstButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PagePreviousButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PageGoToButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PageNextButtonVisibility { get; set; } = Visibility.Visible;

                public static Visibility PageLastButtonVisibility { get; set; } = Visibility.Visible;
            }
            #endregion

            #region Events
            /// <summary>
            /// Occurs when the viewer closes the text editor of a component (the sender is the viewer, the editor the
            /// text box).
            /// </summary>
            public static event ElledorTextEditorCloseEventHandler TextEditorClose;
            #endregion

            #region Properties
            /// <summary>
            /// Gets or sets whether the viewer deletes a page without asking.
            /// </summary>
            public static bool DontAskDeletePage { get; set; }

            public static bool AllowPrintReport { get; set; } = true;

            /// <summary>
            /// Gets or sets the colour of the border of the active highlighted component (found, edited).
            /// </summary>
            public static Color HighlightActiveBorderColor { get; set; } = Color.FromArgb(255, 255, 0, 0);

            /// <summary>
            /// Gets or sets the colour of the border of the other highlighted components.
            /// </summary>
            public static Color HighlightShowBorderColor { get; set; } = Color.FromArgb(255, 30, 144, 255);

            public static ElledorStyle InteractionSelectedStyle { get; set; } =
                new ElledorStyle("InteractionSelectedStyle", new ElledorSolidBrush(Color.FromArgb(255, 176, 208, 255)));

            public static ElledorStyle InteractionMouseOverStyle { get; set; } =
                new ElledorStyle("InteractionMouseOverStyle", new ElledorSolidBrush(Color.FromArgb(255, 230, 240, 255)));

            public static ElledorStyle InteractionMouseOverSelectedStyle { get; set; } =
                new ElledorStyle("InteractionMouseOverSelectedStyle", new ElledorSolidBrush(Color.FromArgb(255, 150, 190, 255)));
            #endregion

            #region Methods
            public static void InvokeTextEditorClose(object sender, object editor)
            {
                var handler = TextEditorClose;
                if (handler != null) handler(sender, editor);
            }
            #endregion
        }
        #endregion
    }
}
