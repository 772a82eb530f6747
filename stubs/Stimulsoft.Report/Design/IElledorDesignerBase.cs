// Stand-in for the report engine: the designer that edits a report, as the report and the designer's parts see it.
namespace Stimulsoft.Report.Design
{
    public partial interface IElledorDesignerBase
    {
        /// <summary>
        /// Gets the report that the designer edits.
        /// </summary>
        ElledorReport Report { get; }

        /// <summary>
        /// Converts an x of the designer's page view to the page, in the units of the report.
        /// </summary>
        double XToPage(double x);

        /// <summary>
        /// Converts a y of the designer's page view to the page, in the units of the report.
        /// </summary>
        double YToPage(double y);
    }
}
