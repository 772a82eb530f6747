/*
 * Opening a subreport shows an ElledorSubReportPageSelectWindow for the component cast with as to
 * ElledorSubReport, which gives null for any other type.
 */
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorSubReportDesigner : ElledorComponentDesigner
	{
		#region Methods.override
		public override void Design(Report.Components.ElledorComponent component)
		{
			var form = new ElledorSubReportPageSelectWindow(Designer, component as ElledorSubReport);
			form.Show();
		}
		#endregion
	}
}
