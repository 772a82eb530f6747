// Stand-in for the report engine: which way business objects are synchronized with their registered data.
namespace Stimulsoft.Report.Dictionary
{
    public enum ElledorBusinessObjectsSynchronizeMode
    {
        DataToObject,
        ObjectToData
    }
}
