// Stand-in for the report engine: the look of a text component (font, alignment, colour, margins, angle), as the
// designer draws and formats it.
using Stimulsoft.Base.Drawing;
using Windows.UI;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorText
    {
        #region Properties
        public System.Drawing.Font Font { get; set; } = new System.Drawing.Font("Arial", 8);

        public ElledorTextHorAlignment HorAlignment { get; set; }

        public ElledorVertAlignment VertAlignment { get; set; }

        public bool WordWrap { get; set; }

        public ElledorBrush TextBrush { get; set; } = new ElledorSolidBrush(Color.FromArgb(255, 0, 0, 0));

        public ElledorMargins Margins { get; set; } = new ElledorMargins(0, 0, 0, 0);

        public bool AllowHtmlTags { get; set; }

        /// <summary>
        /// Gets or sets the angle of the text, in degrees.
        /// </summary>
        public float Angle { get; set; }

        /// <summary>
        /// Gets or sets whether the width of the component follows its text.
        /// </summary>
        public bool AutoWidth { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the text the designer draws: the expression as written (there is no expression engine).
        /// </summary>
        public string GetTextForPaint()
        {
            return this.Text != null ? this.Text.Value ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// Returns the size the component takes: its own (the stand-in measures no text).
        /// </summary>
        public SizeD GetActualSize()
        {
            return new SizeD(this.Width, this.Height);
        }

        public void SetTextInternal(string text)
        {
            this.Text = new ElledorExpression(text);
        }
        #endregion
    }
}
