// Stand-in for the report engine: a business object of a report's dictionary: the description (columns, child
// objects) of a .NET object registered in the report, whose members are read by reflection.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Reflection;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// A business object: its names, its columns and its child business objects.
    /// </summary>
    public class ElledorBusinessObject : IElledorInherited
    {
        #region Properties
        public string Name { get; set; }

        public string Alias { get; set; }

        public string Category { get; set; }

        public string Guid { get; set; }

        public bool Inherited { get; }

        public ElledorDataColumnsCollection Columns { get; private set; }

        public ElledorBusinessObjectsCollection BusinessObjects { get; private set; }

        /// <summary>
        /// Gets the business object that holds this one; null for a business object of the dictionary.
        /// </summary>
        public ElledorBusinessObject ParentBusinessObject { get; internal set; }

        /// <summary>
        /// Gets the dictionary that holds this business object (through its parents).
        /// </summary>
        public ElledorDictionary Dictionary
        {
            get
            {
                return this.ParentBusinessObject != null ? this.ParentBusinessObject.Dictionary : this.dictionary;
            }
            internal set
            {
                this.dictionary = value;
            }
        }
        #endregion

        #region Fields
        private ElledorDictionary dictionary;
        #endregion

        #region Methods
        /// <summary>
        /// Returns the names of the business object and of its parents, from the outermost, joined by dots.
        /// </summary>
        public string GetFullName()
        {
            return this.ParentBusinessObject == null ? this.Name : this.ParentBusinessObject.GetFullName() + "." + this.Name;
        }

        /// <summary>
        /// Returns the registered object the business object describes: the object of the report's business objects
        /// with its name, or the member of its name of the parent's object; null when there is none.
        /// </summary>
        public object GetBusinessObjectData()
        {
            if (this.ParentBusinessObject == null)
            {
                var report = this.Dictionary != null ? this.Dictionary.Report : null;
                if (report == null) return null;

                foreach (ElledorBusinessObjectData data in report.BusinessObjectsStore)
                {
                    if (data.Name == this.Name) return data.BusinessObjectValue;
                }
                return null;
            }

            var parentData = ElledorBusinessObjectHelper.GetElement(this.ParentBusinessObject.GetBusinessObjectData());
            if (parentData == null) return null;

            var property = parentData.GetType().GetRuntimeProperty(this.Name);
            return property != null ? property.GetValue(parentData) : null;
        }

        public override string ToString()
        {
            return this.Name;
        }
        #endregion

        #region Constructors
        public ElledorBusinessObject()
            : this(string.Empty, "BusinessObject", "BusinessObject", System.Guid.NewGuid().ToString("N"))
        {
        }

        public ElledorBusinessObject(string category, string name, string alias, string guid)
        {
            this.Category = category;
            this.Name = name;
            this.Alias = alias;
            this.Guid = guid;
            this.Columns = new ElledorDataColumnsCollection(this);
            this.BusinessObjects = new ElledorBusinessObjectsCollection(null, this);
        }
        #endregion
    }

    /// <summary>
    /// A category of business objects.
    /// </summary>
    public class ElledorBusinessObjectCategory
    {
    }

    /// <summary>
    /// The business objects of a dictionary or of a parent business object, found by name; one added takes the
    /// collection's owner.
    /// </summary>
    public class ElledorBusinessObjectsCollection : Collection<ElledorBusinessObject>
    {
        #region Fields
        private readonly ElledorDictionary dictionary;
        private readonly ElledorBusinessObject parentBusinessObject;
        #endregion

        #region Properties
        public ElledorBusinessObject this[string name]
        {
            get
            {
                foreach (ElledorBusinessObject businessObject in this)
                {
                    if (businessObject.Name == name) return businessObject;
                }
                return null;
            }
        }
        #endregion

        #region Methods
        protected override void InsertItem(int index, ElledorBusinessObject item)
        {
            item.Dictionary = this.dictionary;
            item.ParentBusinessObject = this.parentBusinessObject;
            base.InsertItem(index, item);
        }
        #endregion

        #region Constructors
        public ElledorBusinessObjectsCollection(ElledorDictionary dictionary, ElledorBusinessObject parentBusinessObject)
        {
            this.dictionary = dictionary;
            this.parentBusinessObject = parentBusinessObject;
        }
        #endregion
    }

    /// <summary>
    /// Reads the members of a registered object as columns.
    /// </summary>
    public static class ElledorBusinessObjectHelper
    {
        #region Methods
        /// <summary>
        /// Returns whether values of a type are shown as a column (a simple value), not as a child business object.
        /// </summary>
        public static bool IsDataColumn(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            var info = type.GetTypeInfo();
            return info.IsPrimitive || info.IsEnum || type == typeof(string) || type == typeof(decimal) ||
                type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(System.Guid) || type == typeof(byte[]) ||
                type == typeof(object);
        }

        /// <summary>
        /// Returns a column for each public property of the object (of the elements of a collection); the properties
        /// of child objects too when withChildObjects is true.
        /// </summary>
        public static ElledorDataColumnsCollection GetColumnsFromData(object data, bool withChildObjects)
        {
            var columns = new ElledorDataColumnsCollection();
            var type = GetElementType(data);
            if (type == null) return columns;

            foreach (PropertyInfo property in type.GetRuntimeProperties())
            {
                if (!property.CanRead || property.GetMethod.IsStatic || property.GetIndexParameters().Length > 0) continue;
                if (!withChildObjects && !IsDataColumn(property.PropertyType)) continue;

                columns.Add(new ElledorDataColumn(property.Name, property.PropertyType));
            }
            return columns;
        }

        /// <summary>
        /// Returns the first element of a collection; the object itself when it is not a collection.
        /// </summary>
        internal static object GetElement(object data)
        {
            if (data == null || data is string || !(data is IEnumerable)) return data;

            foreach (object element in (IEnumerable)data)
            {
                return element;
            }
            return null;
        }

        private static Type GetElementType(object data)
        {
            if (data == null) return null;
            if (data is string || !(data is IEnumerable)) return data.GetType();

            foreach (Type implemented in data.GetType().GetTypeInfo().ImplementedInterfaces)
            {
                if (implemented.IsConstructedGenericType && implemented.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>))
                    return implemented.GenericTypeArguments[0];
            }

            var element = GetElement(data);
            return element != null ? element.GetType() : null;
        }
        #endregion
    }
}
