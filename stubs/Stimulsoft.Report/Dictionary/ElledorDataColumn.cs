// Stand-in for the report engine: a column of a data source or of a business object.
using System;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// A column: its name in the source, its name and alias in the report, and the type of its values.
    /// </summary>
    public class ElledorDataColumn : IElledorInherited
    {
        #region Properties
        public string Name { get; set; }

        public string NameInSource { get; set; }

        public string Alias { get; set; }

        public Type Type { get; set; }

        public bool Inherited { get; set; }

        /// <summary>
        /// Gets the data source that holds the column; null for a column of a business object.
        /// </summary>
        public ElledorDataSource DataSource { get; internal set; }

        /// <summary>
        /// Gets the business object that holds the column; null for a column of a data source.
        /// </summary>
        public ElledorBusinessObject BusinessObject { get; internal set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a copy of the column that no source holds.
        /// </summary>
        public virtual object Clone()
        {
            var column = (ElledorDataColumn)this.MemberwiseClone();
            column.DataSource = null;
            column.BusinessObject = null;
            return column;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(this.Alias) || this.Alias == this.Name ? this.Name : this.Name + " [" + this.Alias + "]";
        }
        #endregion

        #region Constructors
        public ElledorDataColumn()
            : this("Column", typeof(string))
        {
        }

        public ElledorDataColumn(string name, Type type)
            : this(name, name, name, type)
        {
        }

        public ElledorDataColumn(string name, string alias, Type type)
            : this(name, name, alias, type)
        {
        }

        public ElledorDataColumn(string nameInSource, string name, string alias, Type type)
        {
            this.NameInSource = nameInSource;
            this.Name = name;
            this.Alias = alias;
            this.Type = type;
        }
        #endregion
    }

    /// <summary>
    /// A column whose values are given by an expression.
    /// </summary>
    public class ElledorCalcDataColumn : ElledorDataColumn
    {
        #region Properties
        /// <summary>
        /// Gets or sets the expression of the column's values.
        /// </summary>
        public string Value { get; set; }
        #endregion

        #region Constructors
        public ElledorCalcDataColumn()
            : this("Column", "Column", typeof(string), string.Empty)
        {
        }

        public ElledorCalcDataColumn(string name, string alias, Type type, string value)
            : base(name, name, alias, type)
        {
            this.Value = value;
        }
        #endregion
    }
}
