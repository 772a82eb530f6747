// Stand-in for the report engine: the dictionary of a report.
namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// The data of a report: its variables.
    /// </summary>
    public partial class ElledorDictionary
    {
        #region Properties
        public ElledorVariablesCollection Variables { get; private set; }
        #endregion

        #region Constructor
        public ElledorDictionary()
        {
            this.Variables = new ElledorVariablesCollection();
        }
        #endregion
    }
}
