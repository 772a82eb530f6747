/*
 * Opening a clone shows an ElledorContainerSelectWindow for it, and the cast to ElledorClone
 * throws for any other component type.
 */
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorCloneDesigner : ElledorComponentDesigner
	{
		public override void Design(Report.Components.ElledorComponent component)
		{
			ElledorContainerSelectWindow form = new ElledorContainerSelectWindow(Designer, (Report.Components.ElledorClone)component);
			form.Show();
		}
	}
}
