// Stand-in for the report engine: a data source of a report's dictionary and its relations (no data is read).
using System.Collections.ObjectModel;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// A table of data: its names and its columns.
    /// </summary>
    public class ElledorDataSource : IElledorInherited
    {
        #region Properties
        public string Name { get; set; }

        public string NameInSource { get; set; }

        public string Alias { get; set; }

        public bool Inherited { get; set; }

        public ElledorDataColumnsCollection Columns { get; private set; }

        /// <summary>
        /// Gets the dictionary that holds the data source.
        /// </summary>
        public ElledorDictionary Dictionary { get; internal set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the relations of the dictionary whose child source is this one.
        /// </summary>
        public ElledorDataRelationsCollection GetParentRelations()
        {
            var relations = new ElledorDataRelationsCollection();
            if (this.Dictionary == null) return relations;

            foreach (ElledorDataRelation relation in this.Dictionary.Relations)
            {
                if (relation.ChildSource == this) relations.Add(relation);
            }
            return relations;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(this.Alias) || this.Alias == this.Name ? this.Name : this.Name + " [" + this.Alias + "]";
        }
        #endregion

        #region Constructors
        public ElledorDataSource()
        {
            this.Columns = new ElledorDataColumnsCollection(this);
        }
        #endregion
    }

    /// <summary>
    /// The data source that a business object reads its data through.
    /// </summary>
    public class ElledorBusinessObjectSource : ElledorDataSource
    {
    }

    /// <summary>
    /// The data sources of a dictionary, found by name.
    /// </summary>
    public class ElledorDataSourcesCollection : Collection<ElledorDataSource>
    {
        #region Fields
        private readonly ElledorDictionary dictionary;
        #endregion

        #region Properties
        public ElledorDataSource this[string name]
        {
            get
            {
                foreach (ElledorDataSource dataSource in this)
                {
                    if (dataSource.Name == name) return dataSource;
                }
                return null;
            }
        }
        #endregion

        #region Methods
        protected override void InsertItem(int index, ElledorDataSource item)
        {
            item.Dictionary = this.dictionary;
            base.InsertItem(index, item);
        }
        #endregion

        #region Constructors
        public ElledorDataSourcesCollection(ElledorDictionary dictionary)
        {
            this.dictionary = dictionary;
        }
        #endregion
    }

    /// <summary>
    /// A database that data sources read their data from (the stand-in connects none).
    /// </summary>
    public class ElledorDatabase
    {
    }

    /// <summary>
    /// The databases of a dictionary.
    /// </summary>
    public class ElledorDatabaseCollection : Collection<ElledorDatabase>
    {
    }

    /// <summary>
    /// A relation between a parent and a child data source, by their columns.
    /// </summary>
    public class ElledorDataRelation : IElledorInherited
    {
        #region Properties
        public string Name { get; set; }

        public string NameInSource { get; }

        public string Alias { get; }

        public bool Inherited { get; set; }

        public ElledorDataSource ParentSource { get; }

        public ElledorDataSource ChildSource { get; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return this.Name;
        }
        #endregion
    }

    /// <summary>
    /// The relations of a dictionary.
    /// </summary>
    public class ElledorDataRelationsCollection : Collection<ElledorDataRelation>
    {
    }
}
