// Stand-in for the report engine: what the designer asks of a page (grid, columns, selection, docking of bands).
using System.Drawing.Printing;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Units;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorPage
    {
        #region Properties
        /// <summary>
        /// Gets or sets the grid step of the page in the designer, in the units of the report.
        /// </summary>
        public double GridSize { get; set; } = 10;

        public int Columns { get; set; }

        public double ColumnWidth { get; set; }

        public double ColumnGaps { get; set; }

        public PaperKind PaperSize { get; set; }

        /// <summary>
        /// Sets the unit the report had when the page was made (the stand-in keeps all sizes in hundredths of inch).
        /// </summary>
        public ElledorUnit ReportUnit { get; set; }

        /// <summary>
        /// Gets or sets the whole paper of the page.
        /// </summary>
        public override RectangleD DisplayRectangle
        {
            get
            {
                return new RectangleD(0, 0, this.PageWidth, this.PageHeight);
            }
            set
            {
                this.PageWidth = value.Width;
                this.PageHeight = value.Height;
            }
        }

        /// <summary>
        /// Gets or sets the part of the page inside its margins, where components lie.
        /// </summary>
        public override RectangleD ClientRectangle
        {
            get
            {
                return new RectangleD(0, 0, this.Width, this.Height);
            }
            set
            {
                this.Width = value.Width;
                this.Height = value.Height;
            }
        }

        public override RectangleD SelectRectangle
        {
            get
            {
                return this.ClientRectangle;
            }
        }
        #endregion

        #region Methods
        public void NewGuid()
        {
            this.Guid = System.Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Returns the width of a column of the page: its width less the gaps, parted between the columns.
        /// </summary>
        public double GetColumnWidth()
        {
            return GetColumnWidth(this.Width, this.Columns, this.ColumnWidth, this.ColumnGaps);
        }

        /// <summary>
        /// Unselects the page and all its components.
        /// </summary>
        public void ResetSelection()
        {
            this.Reset();
            foreach (ElledorComponent comp in this.GetComponents())
            {
                comp.Reset();
            }
        }

        /// <summary>
        /// Returns the selected components and, for the selected containers, the components they hold.
        /// </summary>
        public ElledorComponentsCollection GetSelectedComponentsWithChilds()
        {
            var comps = new ElledorComponentsCollection();
            foreach (ElledorComponent comp in this.GetComponents())
            {
                if (comp.IsSelected || IsInSelected(comp)) comps.Add(comp);
            }
            return comps;
        }

        /// <summary>
        /// Returns the uppermost component (the last one drawn) at a point of the page, or null.
        /// </summary>
        public ElledorComponent GetComponentInControl(double x, double y, bool includeContainers)
        {
            var comps = this.GetComponents();
            for (int index = comps.Count - 1; index >= 0; index--)
            {
                var comp = comps[index];
                if (!includeContainers && comp is ElledorContainer) continue;
                if (comp.ComponentToPage(comp.SelectRectangle).Contains(x, y)) return comp;
            }
            return null;
        }

        /// <summary>
        /// Docks the bands of the page and of its containers: each band takes the width of its container and the bands
        /// follow one another from the top, page footers from the bottom.
        /// </summary>
        public void Correct(bool correctAll)
        {
            DockBands(this, this.Width, this.Height);
        }

        private static void DockBands(ElledorContainer container, double width, double height)
        {
            double top = 0;
            double bottom = height;
            foreach (ElledorComponent comp in container.Components)
            {
                var band = comp as ElledorBand;
                if (band == null || !band.Dockable) continue;

                band.Left = 0;
                band.Width = width;
                if (band is ElledorPageFooterBand)
                {
                    bottom -= band.Height;
                    band.Top = bottom;
                }
                else
                {
                    band.Top = top;
                    top += band.Height;
                }
            }

            foreach (ElledorComponent comp in container.Components)
            {
                var child = comp as ElledorContainer;
                if (child != null) DockBands(child, child.Width, child.Height);
            }
        }
        #endregion
    }
}
