// Stand-in for the report engine: the data band's settings that the designer's band editor edits.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorDataBand
    {
        #region Properties
        /// <summary>
        /// Gets or sets how many times a band without a data source is output.
        /// </summary>
        public int CountData { get; set; }
        #endregion
    }
}
