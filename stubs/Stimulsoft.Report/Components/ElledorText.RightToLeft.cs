// Stand-in for the report engine: the text's reading order, as the designer draws a text in cells.
namespace Stimulsoft.Report.Components
{
    public partial class ElledorText
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the text reads from right to left.
        /// </summary>
        public bool RightToLeft { get; set; }
        #endregion
    }
}
