// Stand-in for the report engine: what the designer's dictionary reads and changes of a report's dictionary: its
// data sources, relations and business objects, and its file (.dct, plain XML of its variables and business objects:
// <ElledorDictionary><Variable Name=".." [Category=".."] [Alias=".."] [Description=".."] [Type="System.String"]
// [Value=".."] [RequestFromUser="true"] [ReadOnly="true"] [IsCategory="true"] /><BusinessObject Name=".." [Alias=".."]
// [Category=".."] [Guid=".."]><Column Name=".." Type="System.String" />...<BusinessObject .. /></BusinessObject>
// </ElledorDictionary>); a report file holds the same Variable and BusinessObject elements.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Stimulsoft.Helper.RT.Data;
using Windows.Storage;

namespace Stimulsoft.Report.Dictionary
{
    public partial class ElledorDictionary
    {
        #region Fields
        private ElledorBusinessObjectsCollection businessObjects;
        private ElledorDataSourcesCollection dataSources;
        private ElledorDatabaseCollection databases;
        private ElledorDataRelationsCollection relations;
        private ElledorDictionaryRestrictions restrictions;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the report whose dictionary this is.
        /// </summary>
        public ElledorReport Report { get; set; }

        public ElledorBusinessObjectsCollection BusinessObjects
        {
            get
            {
                return this.businessObjects ?? (this.businessObjects = new ElledorBusinessObjectsCollection(this, null));
            }
        }

        public ElledorDataSourcesCollection DataSources
        {
            get
            {
                return this.dataSources ?? (this.dataSources = new ElledorDataSourcesCollection(this));
            }
        }

        public ElledorDatabaseCollection Databases
        {
            get
            {
                return this.databases ?? (this.databases = new ElledorDatabaseCollection());
            }
        }

        public ElledorDataRelationsCollection Relations
        {
            get
            {
                return this.relations ?? (this.relations = new ElledorDataRelationsCollection());
            }
        }

        public ElledorDictionaryRestrictions Restrictions
        {
            get
            {
                return this.restrictions ?? (this.restrictions = new ElledorDictionaryRestrictions());
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Removes all the variables, data sources, relations and business objects.
        /// </summary>
        public void Clear()
        {
            this.Variables.Clear();
            this.Databases.Clear();
            this.DataSources.Clear();
            this.Relations.Clear();
            this.BusinessObjects.Clear();
        }

        /// <summary>
        /// Brings the dictionary in line with the report's registered data: see SynchronizeBusinessObjects.
        /// </summary>
        public void Synchronize()
        {
            // This stub only synchronizes business objects, unlike the report engine, whose
            // Synchronize also builds data sources and their columns from the data registered in
            // the report.
            this.SynchronizeBusinessObjects(ElledorBusinessObjectsSynchronizeMode.DataToObject);
        }

        /// <summary>
        /// Adds a business object for each object registered in the report that has none, and adds to each business
        /// object the columns of its object that it lacks.
        /// </summary>
        public void SynchronizeBusinessObjects(ElledorBusinessObjectsSynchronizeMode mode)
        {
            if (this.Report == null || mode != ElledorBusinessObjectsSynchronizeMode.DataToObject) return;

            foreach (ElledorBusinessObjectData data in this.Report.BusinessObjectsStore)
            {
                var businessObject = this.BusinessObjects[data.Name];
                if (businessObject == null)
                {
                    businessObject = new ElledorBusinessObject(data.Category, data.Name, data.Alias, Guid.NewGuid().ToString("N"));
                    this.BusinessObjects.Add(businessObject);
                }
                this.SynchronizeColumns(data.BusinessObjectValue, businessObject);
            }
        }

        /// <summary>
        /// Adds to a business object a column for each simple member of its object that it has no column for; for a
        /// data set, a child business object for each table, with a column for each column of the table's rows.
        /// </summary>
        public void SynchronizeColumns(object data, ElledorBusinessObject businessObject)
        {
            var dataSet = data as DataSet;
            if (dataSet != null)
            {
                foreach (var table in dataSet.Tables)
                {
                    var child = businessObject.BusinessObjects[table.Key];
                    if (child == null) businessObject.BusinessObjects.Add(child = new ElledorBusinessObject(businessObject.Category, table.Key, table.Key, Guid.NewGuid().ToString("N")));
                    foreach (string name in table.Value.SelectMany(row => row.Keys).Distinct())
                    {
                        if (!child.Columns.Contains(name)) child.Columns.Add(new ElledorDataColumn(name, typeof(string)));
                    }
                }
                return;
            }

            foreach (ElledorDataColumn column in ElledorBusinessObjectHelper.GetColumnsFromData(data, false))
            {
                if (!businessObject.Columns.Contains(column.Name)) businessObject.Columns.Add(column);
            }
        }

        /// <summary>
        /// Replaces the dictionary's items with those of a dictionary file.
        /// </summary>
        public async Task LoadAsync(StorageFile file)
        {
            this.Clear();
            await this.MergeAsync(file);
        }

        /// <summary>
        /// Adds the items of a dictionary file that the dictionary has no item of the same name for.
        /// </summary>
        public async Task MergeAsync(StorageFile file)
        {
            XElement root;
            using (var stream = await file.OpenStreamForReadAsync())
            {
                root = XDocument.Load(stream).Root;
            }
            this.MergeXml(root);
        }

        /// <summary>
        /// Writes the dictionary's variables and business objects to a dictionary file.
        /// </summary>
        public async Task SaveAsync(StorageFile file)
        {
            var root = new XElement("ElledorDictionary");
            this.WriteXml(root);

            using (var stream = await file.OpenStreamForWriteAsync())
            {
                stream.SetLength(0);
                new XDocument(root).Save(stream);
            }
        }

        /// <summary>
        /// Adds the variables and business objects of an element (of a dictionary file, or of a report file) that the
        /// dictionary has no item of the same name for.
        /// </summary>
        internal void MergeXml(XElement root)
        {
            foreach (XElement element in root.Elements("Variable"))
            {
                var name = (string)element.Attribute("Name");
                if (this.Variables[name] != null) continue;

                var variable = (bool?)element.Attribute("IsCategory") == true
                    ? new ElledorVariable(name)
                    : new ElledorVariable((string)element.Attribute("Category"), name, (string)element.Attribute("Alias") ?? name,
                        (string)element.Attribute("Description"), ReadType(element), (string)element.Attribute("Value"),
                        (bool?)element.Attribute("ReadOnly") == true, ElledorVariableInitBy.Value,
                        (bool?)element.Attribute("RequestFromUser") == true);
                this.Variables.Add(variable);
            }

            ReadBusinessObjects(root, this.BusinessObjects);
        }

        /// <summary>
        /// Writes the dictionary's variables and business objects to an element (of a dictionary file, or of a report
        /// file).
        /// </summary>
        internal void WriteXml(XElement root)
        {
            foreach (ElledorVariable variable in this.Variables)
            {
                var element = new XElement("Variable", new XAttribute("Name", variable.Name ?? string.Empty));
                if (variable.IsCategory) element.Add(new XAttribute("IsCategory", true));
                AddAttribute(element, "Category", variable.Category);
                AddAttribute(element, "Alias", variable.Alias);
                AddAttribute(element, "Description", variable.Description);
                AddAttribute(element, "Type", variable.Type != null ? variable.Type.FullName : null);
                AddAttribute(element, "Value", variable.Value);
                if (variable.RequestFromUser) element.Add(new XAttribute("RequestFromUser", true));
                if (variable.ReadOnly) element.Add(new XAttribute("ReadOnly", true));
                root.Add(element);
            }
            WriteBusinessObjects(root, this.BusinessObjects);
        }

        private static void ReadBusinessObjects(XElement parent, ElledorBusinessObjectsCollection businessObjects)
        {
            foreach (XElement element in parent.Elements("BusinessObject"))
            {
                var name = (string)element.Attribute("Name");
                if (businessObjects[name] != null) continue;

                var businessObject = new ElledorBusinessObject((string)element.Attribute("Category"), name,
                    (string)element.Attribute("Alias") ?? name, (string)element.Attribute("Guid") ?? Guid.NewGuid().ToString("N"));
                businessObjects.Add(businessObject);
                foreach (XElement column in element.Elements("Column"))
                {
                    businessObject.Columns.Add(new ElledorDataColumn((string)column.Attribute("Name"), ReadType(column)));
                }
                ReadBusinessObjects(element, businessObject.BusinessObjects);
            }
        }

        private static void WriteBusinessObjects(XElement parent, ElledorBusinessObjectsCollection businessObjects)
        {
            foreach (ElledorBusinessObject businessObject in businessObjects)
            {
                var element = new XElement("BusinessObject", new XAttribute("Name", businessObject.Name ?? string.Empty));
                AddAttribute(element, "Alias", businessObject.Alias);
                AddAttribute(element, "Category", businessObject.Category);
                AddAttribute(element, "Guid", businessObject.Guid);
                foreach (ElledorDataColumn column in businessObject.Columns)
                {
                    element.Add(new XElement("Column", new XAttribute("Name", column.Name ?? string.Empty),
                        new XAttribute("Type", (column.Type ?? typeof(string)).FullName)));
                }
                WriteBusinessObjects(element, businessObject.BusinessObjects);
                parent.Add(element);
            }
        }

        private static Type ReadType(XElement element)
        {
            var name = (string)element.Attribute("Type");
            return name != null ? Type.GetType(name) ?? typeof(ElledorReport).Assembly.GetType(name) ?? typeof(string) : typeof(string);
        }

        private static void AddAttribute(XElement element, string name, string value)
        {
            if (!string.IsNullOrEmpty(value)) element.Add(new XAttribute(name, value));
        }
        #endregion
    }
}
