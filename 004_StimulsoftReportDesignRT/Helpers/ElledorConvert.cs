namespace Stimulsoft.Report.Design.RT.Helpers
{
    /// <summary>
    /// Converts the coordinates of the designer's page view (hundredths of inch from the corner of the paper) to the
    /// coordinates of the components of the current page (the units of the report, from the corner inside the margins).
    /// </summary>
    internal static class ElledorConvert
    {
        #region Methods
        /// <summary>
        /// Converts to report units first, then subtracts the left margin. With no report, x is
        /// returned unchanged; with no current page, no margin is subtracted.
        /// </summary>
        public static double XToPage(ElledorReport report, double x)
        {
            if (report == null) return x;
            var page = report.GetCurrentPage();
            var unit = report.Unit;
            return unit.ConvertFromHInches(x) - (page != null ? page.Margins.Left : 0);
        }

        /// <summary>
        /// Same rule as XToPage, using the top margin.
        /// </summary>
        public static double YToPage(ElledorReport report, double y)
        {
            if (report == null) return y;
            var page = report.GetCurrentPage();
            var unit = report.Unit;
            return unit.ConvertFromHInches(y) - (page != null ? page.Margins.Top : 0);
        }
        #endregion
    }
}
