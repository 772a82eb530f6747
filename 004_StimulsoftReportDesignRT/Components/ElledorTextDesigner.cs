/*
 * Opening a text component passes it, cast with as to ElledorText, to
 * ElledorTextEditor.EditSystemText together with the designer.
 */
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorTextDesigner : ElledorComponentDesigner
	{
		#region Methods
		public override void Design(Report.Components.ElledorComponent component)
		{
			ElledorTextEditor.EditSystemText(Designer, component as ElledorText);
		}
		#endregion
	}
}
