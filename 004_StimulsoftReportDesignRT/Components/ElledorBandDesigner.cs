/*
 * Decides which mouse action a band gets at a point in the report designer. The options are a move
 * edge at its top-left corner, a small resize handle on one side, its body, or nothing. The handle
 * is centered on the top edge for a page footer band, on the right edge for a cross band, and on
 * the bottom edge for any other band. GetActionFromPoint compares the rectangles with the
 * coordinates as given. PointInRect first maps designer coordinates to the page with
 * Designer.XToPage and YToPage.
 */
namespace Stimulsoft.Report.Design.RT.Components
{
	internal class ElledorBandDesigner : Report.RT.Components.Design.ElledorComponentDesigner
	{
		#region Methods
        public override Base.Drawing.ElledorAction GetActionFromPoint(double x, double y, Report.Components.ElledorComponent component)
        {
            // Only a selected band offers the move edge at the top-left corner of its client
            // rectangle mapped to the page, and a hit there wins over the handle and body tests
            // below.
            if (component.IsSelected)
            {
                double edgeSize = component.Page.Unit.ConvertFromHInches(36);
                double xx = System.Math.Round(x, 2);
                double yy = System.Math.Round(y, 2);
                double ss = System.Math.Round(edgeSize, 2);

                Base.Drawing.RectangleD r = component.ComponentToPage(component.ClientRectangle);

                if (Base.Drawing.ElledorActionUtils.PointInEdge(xx, yy, r.X, r.Y, ss))
                    return Base.Drawing.ElledorAction.MoveComponent;
            }

            Report.Components.ElledorBand band = (Report.Components.ElledorBand)component;

            Report.Units.ElledorUnit elledorUnit = component.Page.Unit;
            double controlWidth = elledorUnit.ConvertFromHInches((double)38);
            double controlHeight = elledorUnit.ConvertFromHInches((double)36);
            var rect = component.SelectRectangle;

            Base.Drawing.RectangleD areaRect;
            if (band is Report.Components.ElledorPageFooterBand)
            {
                // Worked example: for a SelectRectangle at X 0 and width 10 with a handle width of
                // 2, the handle starts at X 4, so it is centered, and it is raised above the top
                // edge by a sixth of the handle width.
                areaRect = new Base.Drawing.RectangleD(
                    rect.X  + (rect.Width - controlWidth) / 2,
                    rect.Y - controlWidth / 6,
                    controlWidth, controlHeight);
            }
            else if (band.IsCross)
            {
                areaRect = new Base.Drawing.RectangleD(
                    rect.Right - controlWidth / 6,
                    rect.Y + (rect.Height - controlHeight) / 2,
                    controlWidth, controlHeight);
            }
            else
            {
                areaRect = new Base.Drawing.RectangleD(
                    rect.X + (rect.Width - controlWidth) / 2,
                    rect.Bottom - controlHeight / 6,
                    controlWidth, controlHeight);
            }

            if (areaRect.Contains(x, y))
            {
                // IsCross is checked before the footer type when choosing the resize action.
                if (component.IsCross)
                    return Base.Drawing.ElledorAction.ResizeRight;

                else if (band is Report.Components.ElledorPageFooterBand)
                    return Base.Drawing.ElledorAction.ResizeTop;

                else
                    return Base.Drawing.ElledorAction.ResizeBottom;
            }
            
            // Outside the handle, a point inside SelectRectangle selects the band and any other
            // point yields None.
            return rect.Contains(x, y) ? Base.Drawing.ElledorAction.Select : Base.Drawing.ElledorAction.None;
        }

        public override Base.Drawing.ElledorAction PointInRect(Report.Components.ElledorComponent comp, double x, double y)
		{
			Report.Components.ElledorBand band = (Report.Components.ElledorBand)comp;

			double xx = Designer.XToPage(x);
			double yy = Designer.YToPage(y);

			Report.Units.ElledorUnit elledorUnit = comp.Page.Unit;
			double controlWidth = elledorUnit.ConvertFromHInches((double)38);
			double controlHeight = elledorUnit.ConvertFromHInches((double)36);
			var rect = comp.SelectRectangle;

			Base.Drawing.RectangleD areaRect;
			if (band is Report.Components.ElledorPageFooterBand)
			{
				areaRect = new Base.Drawing.RectangleD(
					rect.X + (rect.Width - controlWidth) / 2,
					rect.Y - controlWidth / 5,
					controlWidth, controlHeight);
			}
			else if (band.IsCross)
			{
				// Here the cross-band handle is turned: it is controlHeight wide and controlWidth
				// tall, and half its width lies past the right edge.
				areaRect = new Base.Drawing.RectangleD(
					rect.Right - controlHeight / 2,
					rect.Y + (rect.Height - controlWidth) / 2,
					controlHeight, controlWidth);
			}
			else
			{
				areaRect = new Base.Drawing.RectangleD(
					rect.X + (rect.Width - controlWidth) / 2,
					rect.Bottom - controlHeight / 5,
					controlWidth, controlHeight);
			}
			// The handle and the band rectangle are both mapped to page space so they can be
			// compared with the page coordinates xx and yy.
			areaRect = comp.ComponentToPage(areaRect);
            
			rect = comp.ComponentToPage(rect);

			if (areaRect.Contains(xx, yy))
			{
                if (comp.IsCross)
                    return Base.Drawing.ElledorAction.ResizeRight;

                else if (band is Report.Components.ElledorPageFooterBand)
                    return Base.Drawing.ElledorAction.ResizeTop;

                else
                    return Base.Drawing.ElledorAction.ResizeBottom;
			}

			// Unlike GetActionFromPoint, a hit on the body returns MoveComponent rather than
			// Select.
			return rect.Contains(xx, yy) ? Base.Drawing.ElledorAction.MoveComponent : Base.Drawing.ElledorAction.None;
		}
		#endregion
	}
}
