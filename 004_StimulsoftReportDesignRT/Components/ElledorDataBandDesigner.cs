/*
 * Opening a data band navigates to ElledorBusinessObjectPage when the band implements
 * IElledorBusinessObject with a non-null BusinessObject, and to ElledorBandPage otherwise; both
 * pages receive the designer and the band.
 */
using Stimulsoft.Report.Design.RT.Editors;

namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorDataBandDesigner : ElledorBandDesigner
	{
		public override void Design(Report.Components.ElledorComponent component)
		{
			object args = new object[] { Designer, component };

            var designer = (ElledorDesignerControl)Designer;

			if (component is Report.Components.IElledorBusinessObject && ((Report.Components.IElledorBusinessObject)component).BusinessObject != null)
			{
				designer.Navigate(typeof(ElledorBusinessObjectPage), args);
			}
			else
			{
				designer.Navigate(typeof(ElledorBandPage), args);
			}
		}
	}
}
