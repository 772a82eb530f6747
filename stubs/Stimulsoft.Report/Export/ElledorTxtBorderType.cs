// Stand-in for the report engine: the characters the text export draws borders with.
namespace Stimulsoft.Report.Export
{
    public enum ElledorTxtBorderType
    {
        Simple,
        UnicodeSingle,
        UnicodeDouble
    }
}
