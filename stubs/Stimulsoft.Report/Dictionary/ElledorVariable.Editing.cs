// Stand-in for the report engine: what the designer's dictionary reads and writes of a variable.
using System;

namespace Stimulsoft.Report.Dictionary
{
    public partial class ElledorVariable : IElledorInherited
    {
        #region Properties
        /// <summary>
        /// Gets or sets the category of the variable; the name of the category for a category itself.
        /// </summary>
        public string Category { get; set; }

        public string Description { get; set; }

        public bool ReadOnly { get; set; }

        public ElledorVariableInitBy InitBy { get; set; }

        /// <summary>
        /// Gets or sets the expression of the From of a range variable that is initialized by an expression.
        /// </summary>
        public string InitByExpressionFrom { get; set; }

        /// <summary>
        /// Gets or sets the expression of the To of a range variable that is initialized by an expression.
        /// </summary>
        public string InitByExpressionTo { get; set; }

        public bool Inherited { get; }

        /// <summary>
        /// Gets whether this is a category of variables, not a variable.
        /// </summary>
        public bool IsCategory { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the expression that puts the variable's value in a text: its name in braces.
        /// </summary>
        public static string GetExpressionString(ElledorVariable variable)
        {
            return "{" + variable.Name + "}";
        }

        public override string ToString()
        {
            return this.Name;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a category of variables.
        /// </summary>
        public ElledorVariable(string category)
        {
            this.Name = category;
            this.Category = category;
            this.IsCategory = true;
        }

        public ElledorVariable(string category, string name, string alias, string description, Type type, string value,
            bool readOnly, ElledorVariableInitBy initBy, bool requestFromUser)
        {
            this.Category = category;
            this.Name = name;
            this.Alias = alias;
            this.Description = description;
            this.Type = type;
            this.Value = value;
            this.ReadOnly = readOnly;
            this.InitBy = initBy;
            this.RequestFromUser = requestFromUser;
        }
        #endregion
    }
}
