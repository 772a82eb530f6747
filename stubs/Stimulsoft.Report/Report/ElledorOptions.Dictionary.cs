// Stand-in for the report engine: the options of the designer's dictionary.
namespace Stimulsoft.Report
{
    public static partial class ElledorOptions
    {
        public static partial class Designer
        {
            #region class Dictionary
            /// <summary>
            /// Which commands the designer's dictionary offers; all by default.
            /// </summary>
            public static class Dictionary
            {
                public static bool ShowNewMenuItem { get; set; } = true;

                public static bool ShowOpenMenuItem { get; set; } = true;

                public static bool ShowMergeMenuItem { get; set; } = true;

                public static bool ShowSaveMenuItem { get; set; } = true;

                public static bool ShowSynchronizeMenuItem { get; set; } = true;

                public static bool ShowBusinessObjectNewMenuItem { get; set; } = true;

                public static bool ShowBusinessObjectNewFromDataSetMenuItem { get; set; } = true;

                public static bool ShowColumnNewMenuItem { get; set; } = true;

                public static bool ShowCalcColumnNewMenuItem { get; set; } = true;

                public static bool ShowCategoryNewMenuItem { get; set; } = true;

                public static bool ShowVariableNewMenuItem { get; set; } = true;

                public static bool ShowEditButton { get; set; } = true;

                public static bool ShowDeleteButton { get; set; } = true;
            }
            #endregion
        }
    }
}
