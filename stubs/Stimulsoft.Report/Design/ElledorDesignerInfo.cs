// Stand-in for the report engine: the designer's settings and state that travel with the report it edits.
namespace Stimulsoft.Report.Design
{
    public class ElledorDesignerInfo
    {
        #region Properties
        public ElledorReport Report { get; set; }

        /// <summary>
        /// Gets or sets whether a new component takes the format of the components selected last.
        /// </summary>
        public bool UseLastFormat { get; set; }

        /// <summary>
        /// Gets or sets whether components are being moved (or placed) on the page.
        /// </summary>
        public bool IsComponentsMoving { get; set; }

        /// <summary>
        /// Gets or sets the grid step of the pages, in hundredths of inch.
        /// </summary>
        public double GridSize { get; set; }

        /// <summary>
        /// Gets or sets whether the names of new components are localized.
        /// </summary>
        public bool GenerateLocalizedName { get; set; }
        #endregion

        #region Constructor
        public ElledorDesignerInfo()
            : this(null)
        {
        }

        public ElledorDesignerInfo(ElledorReport report)
        {
            this.Report = report;
            this.UseLastFormat = true;
            this.GridSize = 10;
        }
        #endregion
    }
}
