// Stand-in for the report engine: what the designer may do with named items of a report's dictionary.
using System;
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
    [Flags]
    public enum ElledorDictionaryRestrictionType
    {
        None = 0,
        AllowShow = 1,
        AllowEdit = 2,
        AllowDelete = 4,
        All = AllowShow | AllowEdit | AllowDelete
    }

    /// <summary>
    /// The restrictions of a dictionary's items, each by its name and kind; an item without a restriction allows all.
    /// </summary>
    public class ElledorDictionaryRestrictions
    {
        #region Fields
        private readonly Dictionary<string, ElledorDictionaryRestrictionType> restrictions = new Dictionary<string, ElledorDictionaryRestrictionType>();
        #endregion

        #region Methods
        public void Clear()
        {
            this.restrictions.Clear();
        }

        public bool IsAllowShow(string name, ElledorDataType dataType)
        {
            return this.IsAllow(name, dataType, ElledorDictionaryRestrictionType.AllowShow);
        }

        public bool IsAllowEdit(string name, ElledorDataType dataType)
        {
            return this.IsAllow(name, dataType, ElledorDictionaryRestrictionType.AllowEdit);
        }

        public bool IsAllowDelete(string name, ElledorDataType dataType)
        {
            return this.IsAllow(name, dataType, ElledorDictionaryRestrictionType.AllowDelete);
        }

        private bool IsAllow(string name, ElledorDataType dataType, ElledorDictionaryRestrictionType type)
        {
            ElledorDictionaryRestrictionType restriction;
            return !this.restrictions.TryGetValue(GetKey(name, dataType), out restriction) || (restriction & type) != 0;
        }

        private static string GetKey(string name, ElledorDataType dataType)
        {
            return dataType + ":" + name;
        }
        #endregion
    }
}
