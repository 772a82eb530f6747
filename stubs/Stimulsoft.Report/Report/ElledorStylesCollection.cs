// Stand-in for the report engine: the styles of a report.
using System.Collections.ObjectModel;

namespace Stimulsoft.Report
{
    /// <summary>
    /// The styles of a report, found by name.
    /// </summary>
    public class ElledorStylesCollection : Collection<ElledorBaseStyle>
    {
        #region Properties
        /// <summary>
        /// Gets the style of a name; null when there is none.
        /// </summary>
        public ElledorBaseStyle this[string name]
        {
            get
            {
                foreach (ElledorBaseStyle style in this)
                {
                    if (style.Name == name) return style;
                }
                return null;
            }
        }
        #endregion
    }
}
