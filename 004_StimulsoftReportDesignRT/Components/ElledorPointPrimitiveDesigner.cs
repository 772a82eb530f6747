/*
 * Makes point primitives inert to the mouse: both hit tests return None for any coordinates, so
 * this designer never selects, moves or resizes such a component by pointer.
 */
namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorPointPrimitiveDesigner : Report.RT.Components.Design.ElledorComponentDesigner
	{
        #region Methods.override
        public override Base.Drawing.ElledorAction GetActionFromPoint(double x, double y, Report.Components.ElledorComponent component)
        {
            return Base.Drawing.ElledorAction.None;
        }        

        public override Base.Drawing.ElledorAction PointInRect(Report.Components.ElledorComponent comp, double x, double y)
        {
            return Base.Drawing.ElledorAction.None;
        }
        #endregion
	}
}
