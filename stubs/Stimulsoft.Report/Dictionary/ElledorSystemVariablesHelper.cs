// Stand-in for the report engine: the system variables a text may show ({PageNumber}, {Today}...).
using Stimulsoft.Base;

namespace Stimulsoft.Report.Dictionary
{
    public static class ElledorSystemVariablesHelper
    {
        #region Fields
        private static readonly string[] variables =
        {
            "Column", "Line", "LineABC", "LineRoman", "GroupLine", "PageNumber", "PageNumberThrough", "PageNofM",
            "PageNofMThrough", "TotalPageCount", "TotalPageCountThrough", "IsFirstPage", "IsFirstPageThrough",
            "IsLastPage", "IsLastPageThrough", "PageCopyNumber", "ReportAlias", "ReportAuthor", "ReportChanged",
            "ReportCreated", "ReportDescription", "ReportName", "Time", "Today"
        };
        #endregion

        #region Methods
        /// <summary>
        /// Returns the names of the system variables.
        /// </summary>
        public static string[] GetSystemVariables()
        {
            return (string[])variables.Clone();
        }

        /// <summary>
        /// Returns the image of each system variable (by the type of its value), in the order of GetSystemVariables.
        /// </summary>
        public static ElledorDictImageId[] GetSystemVariablesId()
        {
            var ids = new ElledorDictImageId[variables.Length];
            for (int index = 0; index < variables.Length; index++)
            {
                string name = variables[index];
                if (name.StartsWith("Is")) ids[index] = ElledorDictImageId.DataBoolColumn;
                else if (name == "Time" || name == "Today" || name == "ReportChanged" || name == "ReportCreated") ids[index] = ElledorDictImageId.DataDateTimeColumn;
                else if (name == "LineABC" || name == "LineRoman" || name.StartsWith("PageNofM") || name.StartsWith("Report")) ids[index] = ElledorDictImageId.DataStringColumn;
                else ids[index] = ElledorDictImageId.DataIntColumn;
            }
            return ids;
        }
        #endregion
    }
}
