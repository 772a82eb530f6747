// Stand-in for the report engine: where the items a variable offers the user come from.
namespace Stimulsoft.Report.Dictionary
{
    public enum ElledorItemsInitializationType
    {
        /// <summary>
        /// The items are listed in the variable (its keys and values).
        /// </summary>
        Items,

        /// <summary>
        /// The items are read from the columns named by KeysColumn and ValuesColumn.
        /// </summary>
        Property
    }
}
