// Stand-in for the report engine: a page of a report (a template page or a rendered page).
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Units;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A page: its paper (in hundredths of inch), margins, background and components, placed inside the margins.
    /// </summary>
    public partial class ElledorPage : ElledorContainer
    {
        #region Properties
        /// <summary>
        /// Gets the page itself.
        /// </summary>
        public override ElledorPage Page
        {
            get
            {
                return this;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the unit of the sizes of the page and its components.
        /// </summary>
        public ElledorUnit Unit
        {
            get
            {
                return this.Report != null ? this.Report.Unit : ElledorUnit.HundredthsOfInch;
            }
        }

        /// <summary>
        /// Gets or sets the width of the paper.
        /// </summary>
        public double PageWidth { get; set; }

        /// <summary>
        /// Gets or sets the height of the paper.
        /// </summary>
        public double PageHeight { get; set; }

        public ElledorMargins Margins { get; set; }

        public ElledorPageOrientation Orientation { get; set; }

        /// <summary>
        /// Gets or sets the width of the page inside its margins.
        /// </summary>
        public new double Width
        {
            get
            {
                return this.PageWidth - this.Margins.Left - this.Margins.Right;
            }
            set
            {
                this.PageWidth = value + this.Margins.Left + this.Margins.Right;
            }
        }

        /// <summary>
        /// Gets or sets the height of the page inside its margins.
        /// </summary>
        public new double Height
        {
            get
            {
                return this.PageHeight - this.Margins.Top - this.Margins.Bottom;
            }
            set
            {
                this.PageHeight = value + this.Margins.Top + this.Margins.Bottom;
            }
        }

        public ElledorBorder Border { get; set; }

        public ElledorWatermark Watermark { get; set; }

        /// <summary>
        /// Gets or sets the number of paper sheets the page spans across.
        /// </summary>
        public int SegmentPerWidth { get; set; }

        /// <summary>
        /// Gets or sets the number of paper sheets the page spans down.
        /// </summary>
        public int SegmentPerHeight { get; set; }

        /// <summary>
        /// Gets or sets whether the page is left out when the report renders (as a drill-down page is).
        /// </summary>
        public bool Skip { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the rectangle of the page in hundredths of inch: the whole paper, or the part inside the margins.
        /// </summary>
        public RectangleD GetPaintRectangle(bool wholePaper)
        {
            var unit = this.Unit;
            if (wholePaper)
                return new RectangleD(0, 0, unit.ConvertToHInches(this.PageWidth), unit.ConvertToHInches(this.PageHeight));

            return new RectangleD(
                unit.ConvertToHInches(this.Margins.Left), unit.ConvertToHInches(this.Margins.Top),
                unit.ConvertToHInches(this.Width), unit.ConvertToHInches(this.Height));
        }

        /// <summary>
        /// Scales the places and sizes of the components of the page.
        /// </summary>
        public void ResizePage(double factorX, double factorY)
        {
            foreach (ElledorComponent comp in this.GetComponents())
            {
                comp.Left *= factorX;
                comp.Top *= factorY;
                comp.Width *= factorX;
                comp.Height *= factorY;
            }
        }

        internal override ElledorComponent CloneForRender()
        {
            var clone = (ElledorPage)base.CloneForRender();
            clone.Margins = (ElledorMargins)this.Margins.Clone();
            return clone;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes an A4 portrait page with 1 cm margins and a white background.
        /// </summary>
        public ElledorPage(ElledorReport report)
        {
            this.Report = report;
            this.PageWidth = 827;
            this.PageHeight = 1169;
            this.Margins = new ElledorMargins(39, 39, 39, 39);
            this.Orientation = ElledorPageOrientation.Portrait;
            this.Brush = new ElledorSolidBrush(Windows.UI.Color.FromArgb(255, 255, 255, 255));
            this.Border = new ElledorBorder();
            this.Watermark = new ElledorWatermark();
            this.SegmentPerWidth = 1;
            this.SegmentPerHeight = 1;
        }
        #endregion
    }
}
