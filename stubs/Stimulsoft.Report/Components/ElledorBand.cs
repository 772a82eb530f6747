// Stand-in for the report engine: the bands (horizontal stripes that a page is built of) and their kinds.
using Stimulsoft.Base.Drawing;
using Windows.UI;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A band: a container docked across its parent; the designer draws a header strip over it.
    /// </summary>
    public abstract partial class ElledorBand : ElledorContainer
    {
        #region Properties
        /// <summary>
        /// Gets the height of the header strip the designer draws over the band: two grid steps.
        /// </summary>
        public double HeaderSize
        {
            get
            {
                var page = this.Page;
                return page != null ? page.GridSize * 2 : 20;
            }
        }

        /// <summary>
        /// Gets the band with its header strip.
        /// </summary>
        public override RectangleD SelectRectangle
        {
            get
            {
                var rect = this.ClientRectangle;
                var header = this.HeaderSize;
                return new RectangleD(rect.X, rect.Y - header, rect.Width, rect.Height + header);
            }
        }

        public override RectangleD DefaultClientRectangle
        {
            get
            {
                return new RectangleD(0, 0, 300, 30);
            }
        }

        public virtual Color HeaderStartColor
        {
            get
            {
                return Color.FromArgb(255, 239, 239, 239);
            }
        }

        public virtual Color HeaderEndColor
        {
            get
            {
                return Color.FromArgb(255, 200, 200, 200);
            }
        }

        /// <summary>
        /// Gets or sets the place, in the band, that a component dragged over the band would take; null when none is.
        /// </summary>
        public RectangleD? RectangleMoveComponent { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the text of the band's header strip: its name.
        /// </summary>
        public virtual string GetHeaderText()
        {
            return this.Name;
        }
        #endregion

        #region Constructor
        protected ElledorBand()
        {
            this.Height = 30;
        }
        #endregion
    }

    public class ElledorHeaderBand : ElledorBand
    {
        public override Color HeaderStartColor { get { return Color.FromArgb(255, 230, 240, 255); } }

        public override Color HeaderEndColor { get { return Color.FromArgb(255, 180, 200, 240); } }
    }

    public class ElledorFooterBand : ElledorBand
    {
        public override Color HeaderStartColor { get { return Color.FromArgb(255, 230, 240, 255); } }

        public override Color HeaderEndColor { get { return Color.FromArgb(255, 180, 200, 240); } }
    }

    public class ElledorPageHeaderBand : ElledorBand
    {
    }

    public class ElledorPageFooterBand : ElledorBand
    {
    }

    public class ElledorReportTitleBand : ElledorBand
    {
    }

    public class ElledorReportSummaryBand : ElledorBand
    {
    }

    public class ElledorColumnHeaderBand : ElledorHeaderBand
    {
    }

    public class ElledorColumnFooterBand : ElledorFooterBand
    {
    }

    public partial class ElledorGroupHeaderBand : ElledorBand
    {
        public override Color HeaderStartColor { get { return Color.FromArgb(255, 255, 240, 220); } }

        public override Color HeaderEndColor { get { return Color.FromArgb(255, 240, 200, 150); } }
    }

    public class ElledorGroupFooterBand : ElledorBand
    {
        public override Color HeaderStartColor { get { return Color.FromArgb(255, 255, 240, 220); } }

        public override Color HeaderEndColor { get { return Color.FromArgb(255, 240, 200, 150); } }
    }

    public class ElledorChildBand : ElledorBand
    {
    }

    public class ElledorEmptyBand : ElledorBand
    {
    }

    public class ElledorOverlayBand : ElledorBand
    {
    }

    public class ElledorHierarchicalBand : ElledorDataBand
    {
    }

    public class ElledorCrossDataBand : ElledorDataBand
    {
        public override bool IsCross { get { return true; } }
    }

    public class ElledorCrossHeaderBand : ElledorHeaderBand
    {
        public override bool IsCross { get { return true; } }
    }

    public class ElledorCrossFooterBand : ElledorFooterBand
    {
        public override bool IsCross { get { return true; } }
    }

    public class ElledorCrossGroupHeaderBand : ElledorGroupHeaderBand
    {
        public override bool IsCross { get { return true; } }
    }

    public class ElledorCrossGroupFooterBand : ElledorGroupFooterBand
    {
        public override bool IsCross { get { return true; } }
    }
}
