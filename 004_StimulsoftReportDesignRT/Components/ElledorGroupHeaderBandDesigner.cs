/*
 * Opening a group header band navigates the designer to ElledorGroupHeaderBandEditorPage, passing
 * the designer and the band.
 */
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorGroupHeaderBandDesigner : ElledorBandDesigner
	{
		public override void Design(Report.Components.ElledorComponent component)
		{
            var designer = (ElledorDesignerControl)Designer;
			object args = new object[] { Designer, component };
			designer.Navigate(typeof(ElledorGroupHeaderBandEditorPage), args);
		}
	}
}
