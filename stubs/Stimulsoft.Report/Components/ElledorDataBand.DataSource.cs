// Stand-in for the report engine: where a data band takes its data from: a data source (by name) or a relation to
// its master's source (by name in source) of the report's dictionary.
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Components
{
    public partial interface IElledorBusinessObject
    {
        /// <summary>
        /// Gets or sets the guid of the business object; empty for none.
        /// </summary>
        string BusinessObjectGuid { get; set; }
    }

    /// <summary>
    /// A component whose data come from a data source.
    /// </summary>
    public interface IElledorDataSource
    {
        string DataSourceName { get; set; }

        ElledorDataSource DataSource { get; }
    }

    /// <summary>
    /// A component whose data are related to the data of its master component.
    /// </summary>
    public interface IElledorDataRelation
    {
        string DataRelationName { get; set; }

        ElledorDataRelation DataRelation { get; }
    }

    public partial class ElledorDataBand : IElledorDataSource, IElledorDataRelation
    {
        #region Properties
        /// <summary>
        /// Gets the data source of the report's dictionary named DataSourceName; null for none.
        /// </summary>
        public ElledorDataSource DataSource
        {
            get
            {
                return this.Report == null || string.IsNullOrEmpty(this.DataSourceName) ? null : this.Report.Dictionary.DataSources[this.DataSourceName];
            }
        }

        public string DataRelationName { get; set; } = string.Empty;

        /// <summary>
        /// Gets the relation of the report's dictionary whose name in source is DataRelationName; null for none.
        /// </summary>
        public ElledorDataRelation DataRelation
        {
            get
            {
                if (this.Report == null || string.IsNullOrEmpty(this.DataRelationName)) return null;

                foreach (ElledorDataRelation relation in this.Report.Dictionary.Relations)
                {
                    if (relation.NameInSource == this.DataRelationName) return relation;
                }
                return null;
            }
        }
        #endregion
    }
}
