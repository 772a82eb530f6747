// Stand-in for the report engine: the text format, text options and kind of text of a text component.
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components.TextFormats;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorText : IElledorTextFormat
    {
        #region Properties
        public ElledorFormatService TextFormat { get; set; } = new ElledorGeneralFormatService();

        public ElledorTextOptions TextOptions { get; set; } = new ElledorTextOptions();

        /// <summary>
        /// Gets or sets what the text shows, as the system text editor made it.
        /// </summary>
        public ElledorSystemTextType Type { get; set; }

        /// <summary>
        /// Gets or sets the text shown in place of a null value of a data column.
        /// </summary>
        public string NullValue { get; set; } = string.Empty;
        #endregion
    }
}
