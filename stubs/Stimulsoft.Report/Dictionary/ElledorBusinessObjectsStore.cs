// Stand-in for the report engine: the business objects registered in a report.
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
    /// <summary>
    /// A business object registered in a report: its category, name and value.
    /// </summary>
    public partial class ElledorBusinessObjectData
    {
        #region Properties
        public string Category { get; private set; }

        public string Name { get; private set; }

        public object BusinessObjectValue { get; private set; }
        #endregion

        #region Constructor
        public ElledorBusinessObjectData(string category, string name, object value)
        {
            this.Category = category;
            this.Name = name;
            this.BusinessObjectValue = value;
        }
        #endregion
    }

    /// <summary>
    /// The business objects registered in a report.
    /// </summary>
    public class ElledorBusinessObjectsStore : List<ElledorBusinessObjectData>
    {
    }
}
