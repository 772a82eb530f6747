// Stand-in for the report engine: a cross-tab (plain data; no rendering, no data engine).
using Stimulsoft.Report.Components;
using Stimulsoft.Report.CrossTab.Core;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.CrossTab
{
    /// <summary>
    /// A cross-tab: a container of cross fields (rows, columns, summaries, totals and titles) built from one data
    /// source or business object.
    /// </summary>
    public partial class ElledorCrossTab : ElledorContainer, IElledorDataSource, IElledorBusinessObject
    {
        #region Fields
        private ElledorCrossTabInfo crossTabInfo;
        #endregion

        #region Properties
        public string DataSourceName { get; set; }

        public string BusinessObjectGuid { get; set; }

        /// <summary>
        /// Gets the data source of the report's dictionary named DataSourceName.
        /// </summary>
        public ElledorDataSource DataSource
        {
            get
            {
                if (this.Report == null || string.IsNullOrEmpty(this.DataSourceName)) return null;
                return this.Report.Dictionary.DataSources[this.DataSourceName];
            }
        }

        /// <summary>
        /// Gets the business object of the report's dictionary (at any depth) whose Guid is BusinessObjectGuid.
        /// </summary>
        public ElledorBusinessObject BusinessObject
        {
            get
            {
                if (this.Report == null || string.IsNullOrEmpty(this.BusinessObjectGuid)) return null;
                return FindBusinessObject(this.Report.Dictionary.BusinessObjects, this.BusinessObjectGuid);
            }
        }

        public ElledorSummaryDirection SummaryDirection { get; set; }

        public int CrossTabStyleIndex { get; set; }

        /// <summary>
        /// Gets the grid of the cross-tab's last build.
        /// </summary>
        public ElledorCrossTabInfo CrossTabInfo
        {
            get
            {
                if (this.crossTabInfo == null) this.crossTabInfo = new ElledorCrossTabInfo();
                return this.crossTabInfo;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Applies the cross-tab's style to a new field: the stand-in holds no styles, so the field keeps its own look.
        /// </summary>
        public void ApplyFieldStyle(ElledorCrossField field)
        {
        }

        /// <summary>
        /// Returns a copy of the cross-tab and of its fields, on the same page; the fields keep their Guids, which
        /// the headers' TotalGuid refer to.
        /// </summary>
        public override object Clone()
        {
            var clone = (ElledorCrossTab)base.Clone();
            clone.Page = this.Page;
            clone.crossTabInfo = null;
            for (int index = 0; index < this.Components.Count; index++)
            {
                clone.Components[index].Guid = this.Components[index].Guid;
            }
            return clone;
        }

        internal static ElledorBusinessObject FindBusinessObject(ElledorBusinessObjectsCollection businessObjects, string guid)
        {
            foreach (ElledorBusinessObject businessObject in businessObjects)
            {
                if (businessObject.Guid == guid) return businessObject;
                var child = FindBusinessObject(businessObject.BusinessObjects, guid);
                if (child != null) return child;
            }
            return null;
        }

        /// <summary>
        /// Unselects every field of the cross-tab.
        /// </summary>
        public void ResetSelection()
        {
            foreach (ElledorComponent comp in this.Components)
            {
                comp.IsSelected = false;
            }
        }
        #endregion

        #region Constructor
        public ElledorCrossTab()
        {
            this.DataSourceName = string.Empty;
            this.BusinessObjectGuid = string.Empty;
        }
        #endregion
    }
}
