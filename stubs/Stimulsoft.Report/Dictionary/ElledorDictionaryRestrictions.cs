// Stand-in for the report engine: what the designer may do with named items of a report's dictionary.
namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// The restrictions of a dictionary's items, each by its name and kind; the stand-in holds none, so every item
    /// allows all.
    /// </summary>
    public class ElledorDictionaryRestrictions
    {
        #region Methods
        public void Clear()
        {
        }

        public bool IsAllowShow(string name, ElledorDataType dataType)
        {
            return true;
        }

        public bool IsAllowEdit(string name, ElledorDataType dataType)
        {
            return true;
        }

        public bool IsAllowDelete(string name, ElledorDataType dataType)
        {
            return true;
        }
        #endregion
    }
}
