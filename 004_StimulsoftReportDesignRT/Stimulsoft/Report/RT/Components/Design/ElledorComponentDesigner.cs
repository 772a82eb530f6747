using System;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design;

namespace Stimulsoft.Report.RT.Components.Design
{
    /// <summary>
    /// The designer of a kind of component: what a point on the component does (select, move, resize), how a new
    /// component of the kind is made and what editing it opens.
    /// </summary>
    internal class ElledorComponentDesigner
    {
        #region Properties
        /// <summary>
        /// Gets the designer the component is edited in.
        /// </summary>
        public IElledorDesignerBase Designer { get; internal set; }
        #endregion

        #region Methods
        /// <summary>
        /// Opens the editor of the component; a plain component has none.
        /// </summary>
        public virtual void Design(ElledorComponent component)
        {
        }

        /// <summary>
        /// Called when the component is double tapped: opens its editor.
        /// </summary>
        public virtual void OnDoubleClick(ElledorComponent component)
        {
            this.Design(component);
        }

        /// <summary>
        /// Makes a new component of the given kind, in the given rectangle, named after its kind with the first number
        /// that no component of the designer's report takes.
        /// </summary>
        public virtual ElledorComponent CreateComponent(Type componentType, RectangleD rect)
        {
            var comp = (ElledorComponent)Activator.CreateInstance(componentType);
            // Because of the OR, a rectangle with only one nonzero side still replaces the
            // component's default rectangle.
            if (rect.Width > 0 || rect.Height > 0) comp.ClientRectangle = rect;

            // With no designer or no report the component keeps the name it was made with.
            var report = this.Designer != null ? this.Designer.Report : null;
            if (report != null) comp.Name = ElledorNameCreation.CreateName(report, ElledorNameCreation.GenerateName(report, comp.LocalizedName, componentType));
            return comp;
        }

        /// <summary>
        /// Returns the action of a point, in the coordinates of the component's parent: for a selected component, its
        /// move grip out of its top left corner and its resize grip out of its bottom right corner; inside it, its
        /// selection.
        /// </summary>
        public virtual ElledorAction GetActionFromPoint(double x, double y, ElledorComponent component)
        {
            var rect = component.ClientRectangle;
            if (component.IsSelected)
            {
                // The grip is 36 hundredths of an inch in the page unit, rounded to 2 places. The
                // point is rounded the same way, so both sides of the edge test match in
                // precision; in hundredths of an inch the grip is 36.
                double size = Math.Round(component.Page.Unit.ConvertFromHInches(36), 2);
                double xx = Math.Round(x, 2);
                double yy = Math.Round(y, 2);

                // The grips are tested before the rectangle. A point on a grip whose action is not
                // allowed gives None rather than falling through to Select.
                if (ElledorActionUtils.PointInEdge(xx, yy, rect.X, rect.Y, size))
                    return ElledorRestrictionsHelper.IsAllowMove(component) ? ElledorAction.MoveComponent : ElledorAction.None;

                // The resize grip is placed one grip size beyond the bottom right corner.
                if (ElledorActionUtils.PointInEdge(xx, yy, rect.Right + size, rect.Bottom + size, size))
                    return ElledorRestrictionsHelper.IsAllowResize(component) ? ElledorAction.ResizeBottomRight : ElledorAction.None;
            }

            if (!rect.Contains(x, y)) return ElledorAction.None;
            return ElledorRestrictionsHelper.IsAllowSelect(component) ? ElledorAction.Select : ElledorAction.None;
        }

        /// <summary>
        /// Returns the action of a point of the designer's page view on the component: near an edge of a selected
        /// component, its resize; inside it, its move or selection.
        /// </summary>
        public virtual ElledorAction PointInRect(ElledorComponent comp, double x, double y)
        {
            // Unlike CreateComponent, this needs Designer to be set. The 4-hundredths-of-an-inch
            // edge is not rounded.
            double xx = this.Designer.XToPage(x);
            double yy = this.Designer.YToPage(y);
            double size = comp.Page.Unit.ConvertFromHInches(4);

            var action = ElledorActionUtils.PointInRect(size, xx, yy,
                comp.ComponentToPage(comp.ClientRectangle), comp.ComponentToPage(comp.SelectRectangle),
                comp.IsSelected, !ElledorRestrictionsHelper.IsAllowResize(comp));

            // The resize restriction is applied inside ElledorActionUtils; move and select are
            // filtered here.
            if (action == ElledorAction.MoveComponent)
                return ElledorRestrictionsHelper.IsAllowMove(comp) ? action : ElledorAction.None;

            if (action == ElledorAction.Select)
                return ElledorRestrictionsHelper.IsAllowSelect(comp) ? action : ElledorAction.None;

            return action;
        }
        #endregion
    }
}
