// Stand-in for the report engine: the settings of the Excel export (and so of the Excel 2007 export) that the viewer's setup page sets.
namespace Stimulsoft.Report.Export
{
    public partial class ElledorExcelExportSettings
    {
        #region Properties
        public bool UseOnePageHeaderAndFooter { get; set; }

        public bool ExportDataOnly { get; set; }

        public bool ExportEachPageToSheet { get; set; }

        public bool ExportPageBreaks { get; set; }

        public float ImageResolution { get; set; } = 100;

        /// <summary>
        /// Gets or sets the quality of the images, from 0 to 1.
        /// </summary>
        public float ImageQuality { get; set; } = 0.75f;
        #endregion
    }
}
