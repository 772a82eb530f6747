/*
 * Resolves mouse actions for a rectangle primitive, whose hit area is a ring around its border
 * rather than its whole area. The ring is the client rectangle inflated by a delta taken from the
 * primitive's Size, minus the same rectangle deflated by that delta, so clicks well inside the
 * frame do not hit it. In GetActionFromPoint an unselected rectangle answers only Select on the
 * ring. A selected one gets its top-left move edge and then the shared ElledorActionUtils test
 * filtered by restriction flags. PointInRect treats any ring hit the base designer leaves empty as
 * a move.
 */
namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorRectanglePrimitiveDesigner : Report.RT.Components.Design.ElledorComponentDesigner
	{
		#region Methods
        public override Base.Drawing.ElledorAction GetActionFromPoint(double x, double y, Report.Components.ElledorComponent component)
		{
			Base.Drawing.RectangleD r = component.ClientRectangle;
			Report.Components.ElledorRestrictions restriction = component.Restrictions;
			double edgeSize;

			if (component.IsSelected)
			{
				edgeSize = component.Page.Unit.ConvertFromHInches((double) 36);
				double xx = System.Math.Round(x, 2);
				double yy = System.Math.Round(y, 2);
				double ss = System.Math.Round(edgeSize, 2);

				Base.Drawing.RectangleD rr = component.ComponentToPage(r);
				
				// The top-left edge is checked before any restriction flag is read.
				if (Base.Drawing.ElledorActionUtils.PointInEdge(xx, yy, rr.X, rr.Y, ss)) 
					return Base.Drawing.ElledorAction.MoveComponent;
			}
			else
			{
				var rect = (Report.Components.ElledorRectanglePrimitive)component;
				Base.Drawing.RectangleD r2 = component.ClientRectangle;

                // Worked example: Size 2 gives a delta of 5 before unit conversion, so a point
                // hits when it lies within 5 outside or 5 inside the border on any side.
                edgeSize = component.Page.Unit.ConvertFromHInches((double)(3 + rect.Size));
				r.Inflate(edgeSize, edgeSize);
				r2.Inflate(-edgeSize, -edgeSize);

				if (r.Contains(x, y) && !r2.Contains(x, y))
				{
					// Without AllowSelect the ring gives None, and points inside the inner
					// rectangle or outside the outer one also give None.
					if ((restriction & Report.Components.ElledorRestrictions.AllowSelect) > 0)
						return Base.Drawing.ElledorAction.Select;
				}

				return Base.Drawing.ElledorAction.None;
			}
			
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

			return (restriction & Report.Components.ElledorRestrictions.AllowResize) == 0 ? Base.Drawing.ElledorAction.None : action;

		}

        public override Base.Drawing.ElledorAction PointInRect(Report.Components.ElledorComponent comp, double x, double y)
		{
			// A rectangle whose position may not change ignores the pointer entirely.
			if (!Report.Components.ElledorRestrictionsHelper.IsAllowChangePosition(comp)) 
				return Base.Drawing.ElledorAction.None;

			var rect = (Report.Components.ElledorRectanglePrimitive)comp;
            double pixel = comp.Page.Unit.ConvertFromHInches((double)(3 + rect.Size));
			double xx = Designer.XToPage(x);
			double yy = Designer.YToPage(y);
            Base.Drawing.RectangleD compRect1 = comp.ClientRectangle;
            Base.Drawing.RectangleD compRect2 = comp.ClientRectangle;
			compRect1.Inflate(pixel, pixel);
			compRect2.Inflate(-pixel, -pixel);

            Base.Drawing.ElledorAction action;
			if (compRect1.Contains(xx, yy) && !compRect2.Contains(xx, yy))
			{
				action = base.PointInRect(comp, x, y);

				// A ring point where the base designer finds no action still moves the rectangle,
				// so its border acts as a drag handle.
				if (action == Base.Drawing.ElledorAction.None) 
					action = Base.Drawing.ElledorAction.MoveComponent;
			}
			else
			    return Base.Drawing.ElledorAction.None	;
				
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
