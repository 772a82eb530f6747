/*
 * Resolves the mouse action for an empty band by handing hit testing to
 * ElledorActionUtils.PointInRect and filtering the result through restriction flags. MoveComponent
 * needs move permission and Select needs select permission. Every other result, resize actions
 * included, needs resize permission. GetActionFromPoint reads the Restrictions flags directly.
 * PointInRect maps designer coordinates and rectangles to the page and asks
 * ElledorRestrictionsHelper instead.
 */
namespace Stimulsoft.Report.Design.RT.Components
{
	internal class ElledorEmptyBandDesigner : Report.RT.Components.Design.ElledorComponentDesigner
	{
		#region Methods
        public override Base.Drawing.ElledorAction GetActionFromPoint(double x, double y, Report.Components.ElledorComponent component)
		{
			double edgeSize = component.Page.Unit.ConvertFromHInches((double)36);
			Report.Components.ElledorRestrictions restriction = component.Restrictions;

			// The top-left move edge of a selected band is checked first, and it yields
			// MoveComponent only when AllowMove is set.
			if (component.IsSelected)
			{
				double xx = System.Math.Round(x, 2);
				double yy = System.Math.Round(y, 2);
				double ss = System.Math.Round(edgeSize, 2);

				Base.Drawing.RectangleD r = component.ComponentToPage(component.ClientRectangle);

				if (Base.Drawing.ElledorActionUtils.PointInEdge(xx, yy, r.X, r.Y, ss))
					return (restriction & Report.Components.ElledorRestrictions.AllowMove) == 0 ? Base.Drawing.ElledorAction.None : Base.Drawing.ElledorAction.MoveComponent;
			}

			// The last argument is true when the band is locked, inherited, or lacks either move
			// or resize permission.
			Base.Drawing.ElledorAction action = Base.Drawing.ElledorActionUtils.PointInRect(
                edgeSize, x, y, component.ClientRectangle, component.SelectRectangle,
                component.IsSelected,
                component.Locked || component.Inherited || ((restriction & Report.Components.ElledorRestrictions.AllowMove) == 0 || (restriction & Report.Components.ElledorRestrictions.AllowResize) == 0));

			if (action == Base.Drawing.ElledorAction.MoveComponent)
			{
                return (restriction & Report.Components.ElledorRestrictions.AllowMove) == 0 ? Base.Drawing.ElledorAction.None : action;
			}

			if (action == Base.Drawing.ElledorAction.Select)
			{
				return (restriction & Report.Components.ElledorRestrictions.AllowSelect) == 0 ? Base.Drawing.ElledorAction.None : action;
			}

			// A None result stays None here whichever way the resize check goes.
			return (restriction & Report.Components.ElledorRestrictions.AllowResize) == 0 ? Base.Drawing.ElledorAction.None : action;
		}

        public override Base.Drawing.ElledorAction PointInRect(Report.Components.ElledorComponent comp, double x, double y)
		{
			double edgeSize = comp.Page.Unit.ConvertFromHInches((double) 36);
			// Here the last argument uses IsAllowChangePosition in place of the two separate flag
			// checks.
			Base.Drawing.ElledorAction action = Base.Drawing.ElledorActionUtils.PointInRect(
                edgeSize, Designer.XToPage(x), Designer.YToPage(y), comp.ComponentToPage(comp.ClientRectangle),
                comp.ComponentToPage(comp.SelectRectangle), comp.IsSelected,
				comp.Locked || comp.Inherited || !Report.Components.ElledorRestrictionsHelper.IsAllowChangePosition(comp));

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
