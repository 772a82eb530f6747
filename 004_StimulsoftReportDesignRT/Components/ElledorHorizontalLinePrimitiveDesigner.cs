/*
 * Resolves mouse actions for a horizontal line. Hit testing uses a strip around the line's Y
 * coordinate whose half-height grows with the line's Size, and points inside that strip move the
 * line. When the line is selected, GetActionFromPoint also offers a move edge at the top-left and
 * a resize edge past the bottom-right corner. PointInRect maps designer coordinates to the page
 * and reduces inherited resize actions, so the line can only be stretched sideways.
 */
namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorHorizontalLinePrimitiveDesigner : Report.RT.Components.Design.ElledorComponentDesigner
	{
		#region Methods
        public override Base.Drawing.ElledorAction GetActionFromPoint(double x, double y, Report.Components.ElledorComponent component)
		{
			Report.Components.ElledorRestrictions restriction = component.Restrictions;
			var controlRect = component.ClientRectangle;

			if (component.IsSelected)
			{
				double edgeSize = component.Page.Unit.ConvertFromHInches((double)36);
				double xx = System.Math.Round(x, 2);
				double yy = System.Math.Round(y, 2);
				double ss = System.Math.Round(edgeSize, 2);

				if (Base.Drawing.ElledorActionUtils.PointInEdge(xx, yy, controlRect.X, controlRect.Y, ss))
					return (restriction & Report.Components.ElledorRestrictions.AllowMove) == 0 ? Base.Drawing.ElledorAction.None : Base.Drawing.ElledorAction.MoveComponent;

				// The resize edge is tested at a point one edge size beyond the bottom-right
				// corner of the client rectangle.
				double right = controlRect.X + controlRect.Width + ss;
				double bottom = controlRect.Y + controlRect.Height + ss;

				if (Base.Drawing.ElledorActionUtils.PointInEdge(xx, yy, right, bottom, ss))
					return (restriction & Report.Components.ElledorRestrictions.AllowResize) == 0 ? Base.Drawing.ElledorAction.None : Base.Drawing.ElledorAction.ResizeBottomRight;
			}
			else
			{
				Report.Components.ElledorHorizontalLinePrimitive hLine = (Report.Components.ElledorHorizontalLinePrimitive)component;
				// Worked example: a line of Size 1 gives a delta of 4 before unit conversion, and
				// a point counts only if it is within delta above or below Y and more than delta
				// inside both ends.
				double delta = component.Page.Unit.ConvertFromHInches((double)(3 + hLine.Size));

				if (controlRect.Y - delta < y && controlRect.Y + delta > y &&
					controlRect.Right - delta > x && controlRect.X + delta < x)
				{
					return (restriction & Report.Components.ElledorRestrictions.AllowMove) == 0 ? Base.Drawing.ElledorAction.None : Base.Drawing.ElledorAction.MoveComponent;
				}
			}

			return Base.Drawing.ElledorAction.None;
		}

        public override Base.Drawing.ElledorAction PointInRect(Report.Components.ElledorComponent comp, double x, double y)
		{
			var hLine = (Report.Components.ElledorHorizontalLinePrimitive)comp;
			double delta = comp.Page.Unit.ConvertFromHInches((double)(3 + hLine.Size));
			double xx = Designer.XToPage(x);
			double yy = Designer.YToPage(y);

			Base.Drawing.ElledorAction action;
			var componentRect = comp.ComponentToPage(comp.ClientRectangle);
			if (componentRect.Y - delta < yy && componentRect.Y + delta > yy &&
				componentRect.Right - delta > xx && componentRect.X + delta < xx)
			{
				action = Base.Drawing.ElledorAction.MoveComponent;
			}
			else
			{
				// Outside the strip the base designer decides, and its actions are remapped:
				// right-corner resizes become ResizeRight and top or bottom resizes become
				// MoveComponent, so this path never changes the line's height.
				action = base.PointInRect(comp, x, y);

				switch (action)
				{
                    case Base.Drawing.ElledorAction.ResizeTopRight:
                    case Base.Drawing.ElledorAction.ResizeBottomRight:
                        action = Base.Drawing.ElledorAction.ResizeRight;
						break;
                    case Base.Drawing.ElledorAction.ResizeTop:
                    case Base.Drawing.ElledorAction.ResizeBottom:
                        action = Base.Drawing.ElledorAction.MoveComponent;
						break;
				}
			}

			if (action == Base.Drawing.ElledorAction.MoveComponent)
			{
				return Report.Components.ElledorRestrictionsHelper.IsAllowMove(comp) ? action : Base.Drawing.ElledorAction.None;
			}

			if (action == Base.Drawing.ElledorAction.Select)
			{
				return Report.Components.ElledorRestrictionsHelper.IsAllowSelect(comp) ? action : Base.Drawing.ElledorAction.None;
			}

			return Report.Components.ElledorRestrictionsHelper.IsAllowResize(comp) ? action : Base.Drawing.ElledorAction.None;
		}
		#endregion
	}
}
