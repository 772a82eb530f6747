// Stand-in for the report engine: the unit of the sizes in a report.
namespace Stimulsoft.Report.Units
{
    /// <summary>
    /// A unit of length; the stand-in's reports are in hundredths of inch.
    /// </summary>
    public partial class ElledorUnit
    {
        #region Fields
        /// <summary>
        /// Hundredths of inch, the unit of the stand-in's reports.
        /// </summary>
        public static readonly ElledorUnit HundredthsOfInch = new ElledorUnit(1);

        private readonly double hInchesPerUnit;
        #endregion

        #region Methods
        /// <summary>
        /// Converts a length in this unit to hundredths of inch.
        /// </summary>
        public double ConvertToHInches(double value)
        {
            return value * this.hInchesPerUnit;
        }
        #endregion

        #region Constructor
        protected ElledorUnit(double hInchesPerUnit)
        {
            this.hInchesPerUnit = hInchesPerUnit;
        }
        #endregion
    }
}
