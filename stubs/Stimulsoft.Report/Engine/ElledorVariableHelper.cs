// Stand-in for the report engine: filling the items of the variables from the data (the stand-in has no data sources).
namespace Stimulsoft.Report.Engine
{
    public static class ElledorVariableHelper
    {
        #region Methods
        /// <summary>
        /// Fills the items of the variables whose items come from data columns; the stand-in has no data, so their
        /// items stay those of their DialogInfo.
        /// </summary>
        public static void FillItemsOfVariables(ElledorReport report)
        {
        }
        #endregion
    }
}
