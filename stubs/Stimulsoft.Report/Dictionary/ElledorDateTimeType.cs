// Stand-in for the report engine: what part of a date a variable asks for.
namespace Stimulsoft.Report.Dictionary
{
    public enum ElledorDateTimeType
    {
        Date,
        DateAndTime,
        Time
    }
}
