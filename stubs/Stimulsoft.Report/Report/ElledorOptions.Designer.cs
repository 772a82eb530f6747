// Stand-in for the report engine: the options of the designer's main menu and saving.
namespace Stimulsoft.Report
{
    public static partial class ElledorOptions
    {
        public static partial class Designer
        {
            #region Properties
            /// <summary>
            /// Gets or sets whether the designer saves a changed report without asking.
            /// </summary>
            public static bool DontAskSaveReport { get; set; }
            #endregion

            #region class MainMenu
            /// <summary>
            /// Which commands the designer's main menu offers; all by default.
            /// </summary>
            public static class MainMenu
            {
                public static bool ShowGroupNew { get; set; } = true;

                public static bool ShowButtonOpenReport { get; set; } = true;

                public static bool ShowButtonSaveReportAs { get; set; } = true;

                public static bool ShowButtonReportSetup { get; set; } = true;

                public static bool ShowButtonClose { get; set; } = true;

                public static bool ShowButtonOptions { get; set; } = true;

                public static bool ShowButtonExit { get; set; } = true;
            }
            #endregion
        }
    }
}
