// Stand-in for the report engine: what the report engine asks of the designer that edits a report.
using System.Collections;

namespace Stimulsoft.Report.Design
{
    public partial interface IElledorDesignerBase
    {
        /// <summary>
        /// Gets the aliases that the designer shows for the names in texts and expressions (cleared when the names of
        /// the components change).
        /// </summary>
        ElledorHashtable TextAliasesHash { get; }
    }
}
