// Stand-in for the report engine: what the designer reads and sets on a component (its place, selection, locks).
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A component is a service of the engine: the designer's toolbox lists the components registered as services.
    /// </summary>
    public partial class ElledorComponent : ElledorBase, IElledorBrush
    {
        #region Properties
        /// <summary>
        /// Gets or sets whether the component grows to show all its content when the report renders.
        /// </summary>
        public bool CanGrow { get; set; }

        /// <summary>
        /// Gets or sets whether the component shrinks to its content when the report renders.
        /// </summary>
        public bool CanShrink { get; set; }

        /// <summary>
        /// Gets or sets whether the component grows to the height of its container when the report renders.
        /// </summary>
        public bool GrowToHeight { get; set; }

        public double Right
        {
            get
            {
                return this.Left + this.Width;
            }
        }

        /// <summary>
        /// Gets whether the designer's toolbox always shows the component (the other components are in its list of
        /// all components).
        /// </summary>
        public bool PermanentInToolbox
        {
            get
            {
                switch (this.GetType().Name)
                {
                    case "ElledorText":
                    case "ElledorImage":
                    case "ElledorCheckBox":
                    case "ElledorPanel":
                    case "ElledorPageHeaderBand":
                    case "ElledorPageFooterBand":
                    case "ElledorDataBand":
                    case "ElledorHorizontalLinePrimitive":
                    case "ElledorRectanglePrimitive":
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Gets the group of the designer's list of all components the component is in: 0 bands, 1 cross bands,
        /// 2 other components.
        /// </summary>
        public int ToolboxCategoryIndex
        {
            get
            {
                if (this is ElledorBand) return this.IsCross ? 1 : 0;
                return 2;
            }
        }

        /// <summary>
        /// Gets whether the designer's quick settings button is shown for the component.
        /// </summary>
        public bool ShowInContext
        {
            get
            {
                return this.ContextProperties.Length > 0;
            }
        }

        /// <summary>
        /// Gets the names of the boolean properties that the designer's quick settings button switches.
        /// </summary>
        public virtual string[] ContextProperties
        {
            get
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Gets or sets the place of the component in its parent, in the units of the report.
        /// </summary>
        public virtual RectangleD ClientRectangle
        {
            get
            {
                return new RectangleD(this.Left, this.Top, this.Width, this.Height);
            }
            set
            {
                this.Left = value.X;
                this.Top = value.Y;
                this.Width = value.Width;
                this.Height = value.Height;
            }
        }

        /// <summary>
        /// Gets or sets the rectangle the component is drawn in: its client rectangle.
        /// </summary>
        public virtual RectangleD DisplayRectangle
        {
            get
            {
                return this.ClientRectangle;
            }
            set
            {
                this.ClientRectangle = value;
            }
        }

        /// <summary>
        /// Gets the rectangle that the designer's selection surrounds.
        /// </summary>
        public virtual RectangleD SelectRectangle
        {
            get
            {
                return this.DisplayRectangle;
            }
        }

        /// <summary>
        /// Gets the place and size, in hundredths of inch, that a new component of this kind takes.
        /// </summary>
        public virtual RectangleD DefaultClientRectangle
        {
            get
            {
                return new RectangleD(0, 0, 100, 30);
            }
        }

        /// <summary>
        /// Gets the kind of the component: the kind named as its class, else the nearest base class's.
        /// </summary>
        public ElledorComponentId ComponentId
        {
            get
            {
                return ElledorPropertyGridObjectHelper.GetComponentId(this);
            }
        }

        /// <summary>
        /// Gets the name of the kind of the component, as the designer shows it.
        /// </summary>
        public virtual string LocalizedName
        {
            get
            {
                var name = this.GetType().Name;
                return name.StartsWith("Elledor") ? name.Substring(7) : name;
            }
        }

        /// <summary>
        /// Gets whether the component lies across the page (a cross band and its content).
        /// </summary>
        public virtual bool IsCross
        {
            get
            {
                return false;
            }
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets or sets whether the component is docked by its container (bands); the designer turns it off while a
        /// component is placed.
        /// </summary>
        public bool Dockable { get; set; } = true;

        public bool Locked { get; set; }

        public bool Linked { get; set; }

        public bool Inherited { get; set; }

        public ElledorRestrictions Restrictions { get; set; } = ElledorRestrictions.All;

        /// <summary>
        /// Gets whether the designer redraws the component when the pointer moves over it.
        /// </summary>
        public virtual bool InvalidateOnMouseOver
        {
            get
            {
                return false;
            }
        }

        public ElledorBorder Border { get; set; } = new ElledorBorder();
        #endregion

        #region Methods
        public void Select()
        {
            this.IsSelected = true;
        }

        public void Reset()
        {
            this.IsSelected = false;
        }

        public void Invert()
        {
            this.IsSelected = !this.IsSelected;
        }

        /// <summary>
        /// Converts a rectangle in the component's parent to the page.
        /// </summary>
        public RectangleD ComponentToPage(RectangleD rect)
        {
            var parent = this.Parent;
            while (parent != null && !(parent is ElledorPage))
            {
                rect.X += parent.Left;
                rect.Y += parent.Top;
                parent = parent.Parent;
            }
            return rect;
        }

        /// <summary>
        /// Returns the rectangle of the component on its page, in hundredths of inch or in the units of the report
        /// (the stand-in draws at one zoom: the designer scales its whole page view).
        /// </summary>
        public RectangleD GetPaintRectangle(bool convertToHInches, bool convertByZoom)
        {
            var rect = this.ComponentToPage(this.DisplayRectangle);
            var page = this.Page;
            if (page != null && page != this && (this.IsSelected || IsInSelected(this)))
            {
                var offset = page.OffsetRectangle;
                if (this.IsSelected) rect = new RectangleD(rect.X - offset.X, rect.Y - offset.Y, rect.Width + offset.Width, rect.Height + offset.Height);
                else rect = new RectangleD(rect.X - offset.X, rect.Y - offset.Y, rect.Width, rect.Height);
            }
            return convertToHInches && page != null ? page.Unit.ConvertToHInches(rect) : rect;
        }

        /// <summary>
        /// Sets the place of the component from its rectangle on the page, in hundredths of inch.
        /// </summary>
        public void SetPaintRectangle(RectangleD rect)
        {
            var page = this.Page;
            if (page != null) rect = page.Unit.ConvertFromHInches(rect);
            for (var parent = this.Parent; parent != null && !(parent is ElledorPage); parent = parent.Parent)
            {
                rect.X -= parent.Left;
                rect.Y -= parent.Top;
            }
            this.ClientRectangle = rect;
        }

        internal static bool IsInSelected(ElledorComponent comp)
        {
            for (var parent = comp.Parent; parent != null && !(parent is ElledorPage); parent = parent.Parent)
            {
                if (parent.IsSelected) return true;
            }
            return false;
        }

        public RectangleD GetPaintRectangle(bool convertToHInches)
        {
            return this.GetPaintRectangle(convertToHInches, true);
        }

        /// <summary>
        /// Returns a copy of the component: containers copy their components.
        /// </summary>
        public virtual object Clone()
        {
            var clone = (ElledorComponent)this.MemberwiseClone();
            clone.Guid = System.Guid.NewGuid().ToString("N");
            clone.Parent = null;
            clone.page = null;
            clone.Click = null;
            return clone;
        }
        #endregion
    }
}
