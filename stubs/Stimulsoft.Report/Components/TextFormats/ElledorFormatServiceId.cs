// Stand-in for the report engine: the kinds of text formats.
namespace Stimulsoft.Report
{
    public enum ElledorFormatServiceId
    {
        General,
        Number,
        Currency,
        Date,
        Time,
        Percentage,
        Boolean,
        Custom
    }
}
