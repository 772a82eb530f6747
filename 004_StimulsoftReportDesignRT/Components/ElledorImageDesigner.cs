/*
 * Opening an image component navigates the designer to ElledorImageEditorPage with the designer,
 * the component and StartTab.None as its three arguments.
 */
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorImageDesigner : ElledorComponentDesigner
	{
		#region Methods
		public override void Design(Report.Components.ElledorComponent component)
		{
            var designer = (ElledorDesignerControl)Designer;

            var args = new object[] {
                Designer,
                component,
                ElledorImageEditorPage.StartTab.None
            };

			designer.Navigate(typeof(ElledorImageEditorPage), args);
		}
		#endregion
	}
}
