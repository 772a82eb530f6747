// Stand-in for the report engine: the kinds of the dictionary's items (restrictions name an item by its kind).
namespace Stimulsoft.Report.Dictionary
{
    public enum ElledorDataType
    {
        Database,
        DataSource,
        DataColumn,
        DataRelation,
        BusinessObject,
        Variable,
        Total
    }
}
