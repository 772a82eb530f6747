// Stand-in for the report engine: connecting the dictionary's data (the stand-in has no data sources).
namespace Stimulsoft.Report.Dictionary
{
    public partial class ElledorDictionary
    {
        #region Methods
        /// <summary>
        /// Opens the data sources; the stand-in has none.
        /// </summary>
        public void Connect()
        {
        }

        /// <summary>
        /// Closes the data sources; the stand-in has none.
        /// </summary>
        public void Disconnect()
        {
        }
        #endregion
    }
}
