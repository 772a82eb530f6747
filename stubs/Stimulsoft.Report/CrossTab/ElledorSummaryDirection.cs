// Stand-in for the report engine: the order in which a cross-tab shows several summaries.
namespace Stimulsoft.Report.CrossTab
{
    public enum ElledorSummaryDirection
    {
        DownThenAcross,
        AcrossThenDown
    }
}
