// Stand-in for the report engine: the language of a report's code.
namespace Stimulsoft.Report
{
    public enum ElledorReportLanguageType
    {
        CSharp,
        VB,
        JS
    }
}
