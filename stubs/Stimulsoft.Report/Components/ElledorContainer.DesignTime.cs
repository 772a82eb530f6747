// Stand-in for the report engine: what the designer asks of a container (coordinates, selection of its components).
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorContainer
    {
        #region Methods
        /// <summary>
        /// Converts a point of the page to a point in the container.
        /// </summary>
        public PointD PageToContainer(PointD point)
        {
            if (this is ElledorPage) return point;
            var rect = this.ComponentToPage(this.ClientRectangle);
            return new PointD(point.X - rect.X, point.Y - rect.Y);
        }

        /// <summary>
        /// Returns the selected components of the container, at every depth.
        /// </summary>
        public ElledorComponentsCollection GetSelectedComponents()
        {
            var comps = new ElledorComponentsCollection();
            foreach (ElledorComponent comp in this.GetComponents())
            {
                if (comp.IsSelected) comps.Add(comp);
            }
            return comps;
        }

        /// <summary>
        /// Returns whether a component of the container, at any depth, is selected.
        /// </summary>
        public bool ContainsSelectedComponents()
        {
            return this.GetSelectedComponents().Count > 0;
        }

        /// <summary>
        /// Returns the width of a column of a page, panel or data band of the given width: the column width when one
        /// is set, else the width less the gaps, parted between the columns.
        /// </summary>
        internal static double GetColumnWidth(double width, int columns, double columnWidth, double columnGaps)
        {
            if (columnWidth > 0 || columns <= 1) return columnWidth > 0 ? columnWidth : width;
            return (width - columnGaps * (columns - 1)) / columns;
        }

        public override object Clone()
        {
            var clone = (ElledorContainer)base.Clone();
            clone.Components = new ElledorComponentsCollection(clone);
            foreach (ElledorComponent comp in this.Components)
            {
                clone.Components.Add((ElledorComponent)comp.Clone());
            }
            return clone;
        }
        #endregion
    }
}
