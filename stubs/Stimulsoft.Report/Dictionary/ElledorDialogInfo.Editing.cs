// Stand-in for the report engine: what the designer sets of how a variable is asked of the user.
using System;
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
    public partial class ElledorDialogInfo
    {
        #region Properties
        public ElledorItemsInitializationType ItemsInitializationType { get; set; }

        /// <summary>
        /// Gets or sets the column whose values are the keys of the items (ItemsInitializationType Property).
        /// </summary>
        public string KeysColumn { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the column whose values are the labels of the items (ItemsInitializationType Property).
        /// </summary>
        public string ValuesColumn { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the mask of a text the user types.
        /// </summary>
        public string Mask { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Keeps the items as texts: each key (invariant; "From&lt;&lt;|&gt;&gt;To" for a range) and its label.
        /// </summary>
        public void SetDialogInfoItems(List<ElledorDialogInfoItem> items, Type type)
        {
            var keys = new string[items == null ? 0 : items.Count];
            var values = new string[keys.Length];
            for (int index = 0; index < keys.Length; index++)
            {
                keys[index] = items[index].GetKeyText();
                values[index] = items[index].Value ?? string.Empty;
            }
            this.Keys = keys;
            this.Values = values;
        }
        #endregion
    }
}
