// Stand-in for the report engine (Stimulsoft.Report.RT): the painter that draws a chart's parts on a WinRT panel
// (no chart engine: the stand-in draws nothing).
using Stimulsoft.Report.Chart;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.RT.Helpers
{
    public class ElledorRTContextPainter : ElledorContextPainter
    {
        #region Properties
        public Panel Panel { get; private set; }
        #endregion

        #region Constructor
        public ElledorRTContextPainter(Panel panel)
        {
            this.Panel = panel;
        }
        #endregion
    }
}
