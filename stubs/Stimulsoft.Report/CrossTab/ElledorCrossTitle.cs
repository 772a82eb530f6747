// Stand-in for the report engine: a title cell of a cross-tab.
namespace Stimulsoft.Report.CrossTab
{
    public class ElledorCrossTitle : ElledorCrossField
    {
        #region Properties
        /// <summary>
        /// Gets or sets what the title belongs to: "LeftTitle", "RightTitle", "SummaryTitle", "Row:Name" or "Col:Name".
        /// </summary>
        public string TypeOfComponent { get; set; }
        #endregion

        #region Constructor
        public ElledorCrossTitle()
        {
            this.TypeOfComponent = string.Empty;
        }
        #endregion
    }
}
