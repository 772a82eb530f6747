// Stand-in for the report engine: the variables of a report's dictionary.
using System.Collections.ObjectModel;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// The variables of a report, found by name.
    /// </summary>
    public partial class ElledorVariablesCollection : Collection<ElledorVariable>
    {
        #region Properties
        /// <summary>
        /// Gets the variable of a name; null when there is none.
        /// </summary>
        public ElledorVariable this[string name]
        {
            get
            {
                foreach (ElledorVariable variable in this)
                {
                    if (variable.Name == name) return variable;
                }
                return null;
            }
        }
        #endregion
    }
}
