// Stand-in for the report engine: what the designer's tools do on a page: select components (by a point, by a
// rectangle, all), move and resize the selected ones by an offset, remove them, and read or set a format (font,
// alignment, border, brush...) on all of them at once.
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Components
{
    public partial class ElledorPage
    {
        #region Properties
        /// <summary>
        /// Gets or sets the offset that the selected components are being moved or resized by, in the units of the
        /// report: they move by -X and -Y and grow by Width and Height (their visuals show it until ChangePosition).
        /// </summary>
        public RectangleD OffsetRectangle { get; set; }
        #endregion

        #region Methods.Selection
        /// <summary>
        /// Finds the uppermost selectable component at a point of the page (a component before the container that
        /// holds it) and the action that pressing it starts: a move; on no component, a rectangle selection.
        /// </summary>
        public void ControlInPoint(ref ElledorComponent comp, ref ElledorAction action, double x, double y)
        {
            comp = null;
            action = ElledorAction.SelectRectangle;

            var comps = this.GetComponents();
            for (int index = comps.Count - 1; index >= 0; index--)
            {
                var component = comps[index];
                if (!component.Enabled && !component.IsSelected || !ElledorRestrictionsHelper.IsAllowSelect(component)) continue;
                if (!component.ComponentToPage(component.SelectRectangle).Contains(x, y)) continue;

                comp = component;
                action = ElledorAction.Move;
                return;
            }
        }

        /// <summary>
        /// Selects the components that the rectangle (in the units of the report) touches.
        /// </summary>
        public void SelectInRectangle(RectangleD rect)
        {
            foreach (ElledorComponent comp in this.GetComponents())
            {
                if (ElledorRestrictionsHelper.IsAllowSelect(comp) && Intersects(comp.ComponentToPage(comp.SelectRectangle), rect)) comp.Select();
            }
        }

        /// <summary>
        /// Selects the components that the rectangle (in the units of the report) touches, leaving out the bands when
        /// it touches other components.
        /// </summary>
        public void SelectInRectangleCheckBands(RectangleD rect)
        {
            bool hasComponents = false;
            foreach (ElledorComponent comp in this.GetComponents())
            {
                if (comp is ElledorBand || !ElledorRestrictionsHelper.IsAllowSelect(comp)) continue;
                if (!Intersects(comp.ComponentToPage(comp.SelectRectangle), rect)) continue;

                comp.Select();
                hasComponents = true;
            }
            if (!hasComponents) this.SelectInRectangle(rect);
        }

        /// <summary>
        /// Selects all the components of the page.
        /// </summary>
        public void SelectAll()
        {
            foreach (ElledorComponent comp in this.GetComponents())
            {
                if (ElledorRestrictionsHelper.IsAllowSelect(comp)) comp.Select();
            }
        }

        /// <summary>
        /// Returns the first selected component that no selected container holds.
        /// </summary>
        public ElledorComponent GetFirstSelectableCompanent()
        {
            foreach (ElledorComponent comp in this.GetSelectedComponents())
            {
                if (!ElledorComponent.IsInSelected(comp)) return comp;
            }
            return null;
        }

        /// <summary>
        /// Removes the selected components (with the components they hold) that may be deleted.
        /// </summary>
        public void RemoveAllSelected()
        {
            foreach (ElledorComponent comp in this.GetSelectedComponents())
            {
                if (ElledorComponent.IsInSelected(comp) || comp.Parent == null) continue;
                if (comp.Inherited || (comp.Restrictions & ElledorRestrictions.AllowDelete) == 0) continue;
                comp.Parent.Components.Remove(comp);
            }
        }

        private static bool Intersects(RectangleD a, RectangleD b)
        {
            return a.X <= b.Right && b.X <= a.Right && a.Y <= b.Bottom && b.Y <= a.Bottom;
        }
        #endregion

        #region Methods.Position
        /// <summary>
        /// Moves and resizes the selected components (not those inside a selected container, which move with it) by
        /// the offset, as OffsetRectangle tells: a component that may not move keeps its place, one that may not be
        /// resized its size.
        /// </summary>
        public void ChangePosition(RectangleD offset)
        {
            foreach (ElledorComponent comp in this.GetSelectedComponents())
            {
                if (ElledorComponent.IsInSelected(comp)) continue;

                var rect = comp.ClientRectangle;
                if (ElledorRestrictionsHelper.IsAllowMove(comp))
                {
                    rect.X -= offset.X;
                    rect.Y -= offset.Y;
                }
                if (ElledorRestrictionsHelper.IsAllowResize(comp))
                {
                    rect.Width += offset.Width;
                    rect.Height += offset.Height;
                }
                comp.ClientRectangle = rect;
            }
        }

        /// <summary>
        /// Turns the components with a negative width or height (resized past their other edge) the right way.
        /// </summary>
        public void Normalize()
        {
            foreach (ElledorComponent comp in this.GetComponents())
            {
                var rect = comp.ClientRectangle;
                if (rect.Width >= 0 && rect.Height >= 0) continue;

                if (rect.Width < 0)
                {
                    rect.X += rect.Width;
                    rect.Width = -rect.Width;
                }
                if (rect.Height < 0)
                {
                    rect.Y += rect.Height;
                    rect.Height = -rect.Height;
                }
                comp.ClientRectangle = rect;
            }
        }

        /// <summary>
        /// Puts each selected component into the uppermost container (band, panel) under its top left corner, or on
        /// the page when none is; its place on the page stays the same.
        /// </summary>
        public void DockToContainer()
        {
            foreach (ElledorComponent comp in this.GetSelectedComponents())
            {
                if (ElledorComponent.IsInSelected(comp) || comp.Parent == null) continue;

                var rect = comp.ComponentToPage(comp.ClientRectangle);
                ElledorContainer target = this;
                var comps = this.GetComponents();
                for (int index = comps.Count - 1; index >= 0; index--)
                {
                    var container = comps[index] as ElledorContainer;
                    if (container == null || container == comp || container.IsSelected || IsInside(container, comp)) continue;
                    if (!container.ComponentToPage(container.ClientRectangle).Contains(rect.X, rect.Y)) continue;

                    target = container;
                    break;
                }

                if (target == comp.Parent) continue;

                var origin = target is ElledorPage ? new RectangleD() : target.ComponentToPage(target.ClientRectangle);
                comp.Parent.Components.Remove(comp);
                target.Components.Add(comp);
                comp.ClientRectangle = new RectangleD(rect.X - origin.X, rect.Y - origin.Y, rect.Width, rect.Height);
            }
        }

        private static bool IsInside(ElledorContainer container, ElledorComponent comp)
        {
            for (var parent = container.Parent; parent != null; parent = parent.Parent)
            {
                if (parent == comp) return true;
            }
            return false;
        }
        #endregion

        #region Methods.Format
        public object GetFont()
        {
            return this.GetValue("Font");
        }

        /// <summary>
        /// Sets the font, or the parts of it asked for, of the selected components that have a font (the last three
        /// flags choose kinds of components in the engine; the stand-in sets the font of every kind that has one).
        /// </summary>
        public void SetFont(System.Drawing.Font font, bool setFontFamily, bool setSize, bool setBold, bool setItalic,
            bool setUnderline, bool setStrikeout, bool setTexts, bool setCharts, bool setOthers)
        {
            foreach (var comp in this.GetSelectedWith("Font"))
            {
                var old = (System.Drawing.Font)comp.GetType().GetProperty("Font").GetValue(comp) ?? font;
                var name = setFontFamily ? font.Name : old.Name;
                var size = setSize ? font.Size : old.Size;
                var style = old.Style;
                if (setBold) style = font.Bold ? style | System.Drawing.FontStyle.Bold : style & ~System.Drawing.FontStyle.Bold;
                if (setItalic) style = font.Italic ? style | System.Drawing.FontStyle.Italic : style & ~System.Drawing.FontStyle.Italic;
                if (setUnderline) style = font.Underline ? style | System.Drawing.FontStyle.Underline : style & ~System.Drawing.FontStyle.Underline;
                if (setStrikeout) style = font.Strikeout ? style | System.Drawing.FontStyle.Strikeout : style & ~System.Drawing.FontStyle.Strikeout;
                comp.GetType().GetProperty("Font").SetValue(comp, new System.Drawing.Font(name, size, style));
            }
        }

        public void SetFont(System.Drawing.Font font)
        {
            this.SetValue("Font", font);
        }

        public object GetTextBrush()
        {
            return this.GetValue("TextBrush");
        }

        public void SetTextBrush(ElledorBrush brush)
        {
            this.SetValue("TextBrush", brush);
        }

        /// <summary>
        /// Empties the texts of the selected components.
        /// </summary>
        public void ClearContents()
        {
            foreach (ElledorComponent comp in this.GetSelectedComponents())
            {
                var text = comp as IElledorText;
                if (text != null) text.SetTextInternal(string.Empty);
            }
        }

        public object GetTextHorAlignment()
        {
            return this.GetValue("HorAlignment", typeof(ElledorTextHorAlignment));
        }

        public void SetTextHorAlign(ElledorTextHorAlignment alignment)
        {
            this.SetValue("HorAlignment", alignment);
        }

        public object GetHorAlignment()
        {
            return this.GetValue("HorAlignment", typeof(ElledorHorAlignment));
        }

        public void SetHorAlign(ElledorHorAlignment alignment)
        {
            this.SetValue("HorAlignment", alignment);
        }

        public object GetVertAlignment()
        {
            return this.GetValue("VertAlignment");
        }

        public void SetVertAlign(ElledorVertAlignment alignment)
        {
            this.SetValue("VertAlignment", alignment);
        }

        public object GetWordWrap()
        {
            return this.GetValue("WordWrap");
        }

        public void SetWordWrap(bool wordWrap)
        {
            this.SetValue("WordWrap", wordWrap);
        }

        public object GetBorder()
        {
            return this.GetValue("Border");
        }

        public object GetBrush()
        {
            return this.GetValue("Brush");
        }

        public void SetBrush(ElledorBrush brush)
        {
            this.SetValue("Brush", brush);
        }

        public object GetTextFormat()
        {
            return this.GetValue("TextFormat");
        }

        /// <summary>
        /// Returns the value of the named property of the first selected component that has it (of the given type
        /// when one is given), or null.
        /// </summary>
        private object GetValue(string name, System.Type type = null)
        {
            foreach (var comp in this.GetSelectedWith(name))
            {
                var property = comp.GetType().GetProperty(name);
                if (type == null || property.PropertyType == type) return property.GetValue(comp);
            }
            return null;
        }

        /// <summary>
        /// Sets the named property of the selected components that have it, of the value's type.
        /// </summary>
        private void SetValue(string name, object value)
        {
            foreach (var comp in this.GetSelectedWith(name))
            {
                var property = comp.GetType().GetProperty(name);
                if (property.CanWrite && property.PropertyType.IsInstanceOfType(value)) property.SetValue(comp, value);
            }
        }

        private System.Collections.Generic.List<ElledorComponent> GetSelectedWith(string name)
        {
            var comps = new System.Collections.Generic.List<ElledorComponent>();
            foreach (ElledorComponent comp in this.GetSelectedComponents())
            {
                if (comp.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance) != null) comps.Add(comp);
            }
            return comps;
        }
        #endregion

        #region Methods.SaveLoad
        /// <summary>
        /// Writes the page (its element of a report file) to a stream.
        /// </summary>
        public void Save(Stream stream)
        {
            ElledorReport.WritePageElement(this).Save(stream);
        }

        /// <summary>
        /// Reads the page from a stream that Save wrote.
        /// </summary>
        public void Load(Stream stream)
        {
            ElledorReport.ReadPageElement(XElement.Load(stream), this);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Makes a page that belongs to no report yet.
        /// </summary>
        public ElledorPage()
            : this(null)
        {
        }
        #endregion
    }
}
