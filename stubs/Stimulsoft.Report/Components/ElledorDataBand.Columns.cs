// Stand-in for the report engine: the columns and header colours of a data band, as the designer draws them.
using Stimulsoft.Report.Dictionary;
using Windows.UI;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorDataBand : IElledorMasterComponent, IElledorBusinessObject
    {
        #region Properties
        /// <summary>
        /// Gets or sets the band whose current row the band's data follow.
        /// </summary>
        public ElledorComponent MasterComponent { get; set; }

        /// <summary>
        /// Gets or sets the name of the data source of the report's dictionary that the band lists.
        /// </summary>
        public string DataSourceName { get; set; }

        /// <summary>
        /// Gets the business object of the report's dictionary (at any depth) whose Guid is BusinessObjectGuid.
        /// </summary>
        public ElledorBusinessObject BusinessObject
        {
            get
            {
                if (this.Report == null || string.IsNullOrEmpty(this.BusinessObjectGuid)) return null;
                return CrossTab.ElledorCrossTab.FindBusinessObject(this.Report.Dictionary.BusinessObjects, this.BusinessObjectGuid);
            }
        }

        /// <summary>
        /// Gets or sets the Guid of the business object that the band lists, as a band dragged from the dictionary
        /// names it.
        /// </summary>
        public string BusinessObjectGuid { get; set; }

        public int Columns { get; set; }

        public double ColumnWidth { get; set; }

        public double ColumnGaps { get; set; }

        public override Color HeaderStartColor { get { return Color.FromArgb(255, 230, 245, 230); } }

        public override Color HeaderEndColor { get { return Color.FromArgb(255, 160, 210, 160); } }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the width of a column of the band: its width less the gaps, parted between the columns.
        /// </summary>
        public double GetColumnWidth()
        {
            return GetColumnWidth(this.Width, this.Columns, this.ColumnWidth, this.ColumnGaps);
        }
        #endregion
    }
}
