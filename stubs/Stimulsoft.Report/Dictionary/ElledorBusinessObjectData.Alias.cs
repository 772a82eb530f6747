// Stand-in for the report engine: the alias of a registered business object.
namespace Stimulsoft.Report.Dictionary
{
    public partial class ElledorBusinessObjectData
    {
        #region Properties
        /// <summary>
        /// Gets or sets the alias of the business object; its name by default.
        /// </summary>
        public string Alias
        {
            get
            {
                return this.alias ?? this.Name;
            }
            set
            {
                this.alias = value;
            }
        }
        #endregion

        #region Fields
        private string alias;
        #endregion
    }
}
