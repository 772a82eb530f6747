// Stand-in for the report engine: a data band (rendered once, or once per item of its business object's list).
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A band that lists the rows of its data source.
    /// </summary>
    public partial class ElledorDataBand : ElledorBand
    {
        #region Properties
        /// <summary>
        /// Gets or sets the sorting: column names, each list of them followed by "ASC" or "DESC".
        /// </summary>
        public string[] Sort { get; set; }

        /// <summary>
        /// Gets or sets the selected line, from 1; 0 for none.
        /// </summary>
        public int SelectedLine { get; set; }
        #endregion

        #region Constructor
        public ElledorDataBand()
        {
            this.Sort = new string[0];
        }
        #endregion
    }
}
