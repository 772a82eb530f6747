// Stand-in for the report engine: the columns of a data source or of a business object.
using System.Collections.ObjectModel;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// The columns of a source, found by name; a column added takes the collection's source as its own.
    /// </summary>
    public class ElledorDataColumnsCollection : Collection<ElledorDataColumn>
    {
        #region Fields
        private readonly ElledorDataSource dataSource;
        private readonly ElledorBusinessObject businessObject;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the column of a name; null when there is none.
        /// </summary>
        public ElledorDataColumn this[string name]
        {
            get
            {
                foreach (ElledorDataColumn column in this)
                {
                    if (column.Name == name) return column;
                }
                return null;
            }
        }
        #endregion

        #region Methods
        public bool Contains(string name)
        {
            return this[name] != null;
        }

        protected override void InsertItem(int index, ElledorDataColumn item)
        {
            if (this.dataSource != null || this.businessObject != null)
            {
                item.DataSource = this.dataSource;
                item.BusinessObject = this.businessObject;
            }
            base.InsertItem(index, item);
        }
        #endregion

        #region Constructors
        public ElledorDataColumnsCollection()
        {
        }

        public ElledorDataColumnsCollection(ElledorDataSource dataSource)
        {
            this.dataSource = dataSource;
        }

        public ElledorDataColumnsCollection(ElledorBusinessObject businessObject)
        {
            this.businessObject = businessObject;
        }
        #endregion
    }
}
