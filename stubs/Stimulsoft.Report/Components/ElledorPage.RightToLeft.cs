// Stand-in for the report engine: the page's settings that the designer's page setup edits.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorPage
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the columns of the page run from right to left.
        /// </summary>
        public bool RightToLeft { get; set; }
        #endregion
    }
}
