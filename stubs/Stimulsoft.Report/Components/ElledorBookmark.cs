// Stand-in for the report engine: the bookmarks of a rendered report.
using System.Collections.Generic;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A bookmark: its text, the component it points to and the bookmarks under it.
    /// </summary>
    public class ElledorBookmark
    {
        #region Properties
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the Guid of the rendered component the bookmark points to; null to find it by its Text.
        /// </summary>
        public string ComponentGuid { get; set; }

        /// <summary>
        /// Gets or sets whether the bookmark was added by hand; it is found by its Text alone.
        /// </summary>
        public bool IsManualBookmark { get; set; }

        public List<ElledorBookmark> Bookmarks { get; private set; }
        #endregion

        #region Constructors
        public ElledorBookmark()
        {
            this.Bookmarks = new List<ElledorBookmark>();
        }

        public ElledorBookmark(string text, string componentGuid)
            : this()
        {
            this.Text = text;
            this.ComponentGuid = componentGuid;
        }
        #endregion
    }
}
