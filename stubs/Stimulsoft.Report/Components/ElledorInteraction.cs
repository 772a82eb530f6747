// Stand-in for the report engine: what a click on a component does in the viewer.
namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// The interaction of a component: a drill-down to a page, a sorting by a column.
    /// </summary>
    public partial class ElledorInteraction
    {
        #region Properties
        public bool DrillDownEnabled { get; set; }

        /// <summary>
        /// Gets or sets the Guid of the page that the drill-down opens.
        /// </summary>
        public string DrillDownPageGuid { get; set; }

        /// <summary>
        /// Gets or sets the page that the drill-down opens.
        /// </summary>
        public ElledorPage DrillDownPage { get; set; }

        public bool SortingEnabled { get; set; }

        /// <summary>
        /// Gets or sets the column sorted by a click: the name of the data band, a dot and the column ("DataBand1.Name").
        /// </summary>
        public string SortingColumn { get; set; }

        /// <summary>
        /// Gets or sets the place of the column among the sorted columns, from 1; 0 when it is the only one.
        /// </summary>
        public int SortingIndex { get; set; }

        public ElledorInteractionSortDirection SortingDirection { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the name of the data band that the sorting column belongs to.
        /// </summary>
        public string GetSortDataBandName()
        {
            if (string.IsNullOrEmpty(this.SortingColumn)) return string.Empty;

            int index = this.SortingColumn.IndexOf('.');
            return index < 0 ? this.SortingColumn : this.SortingColumn.Substring(0, index);
        }

        /// <summary>
        /// Returns the sorting column without the name of its data band.
        /// </summary>
        public string GetSortColumnsString()
        {
            if (string.IsNullOrEmpty(this.SortingColumn)) return string.Empty;

            int index = this.SortingColumn.IndexOf('.');
            return index < 0 ? string.Empty : this.SortingColumn.Substring(index + 1);
        }
        #endregion
    }
}
