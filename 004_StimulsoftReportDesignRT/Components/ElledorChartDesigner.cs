/*
 * Opens the chart series editor page by navigating the designer control to it, passing the
 * designer and the chart component in the order the page reads them.
 */
using Stimulsoft.Base;
using Stimulsoft.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.RT.Components.Design;
using Stimulsoft.Report.Design.RT.Chart;

namespace Stimulsoft.Report.Design.RT.Components
{
	internal sealed class ElledorChartDesigner : ElledorComponentDesigner
    {
		#region Methods
        public override void Design(ElledorComponent component)
		{
            ((ElledorDesignerControl)Designer).Navigate(typeof(ElledorSeriesEditorPage), new object[] {Designer, component});
		}
        #endregion 
    }
}
