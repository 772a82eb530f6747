// Stand-in for the report engine (Stimulsoft.Report.RT): the element that shows a component in the viewer. No
// rendering engine: a box with the component's background, its text, and the elements of its components.
using Stimulsoft.Report.Components;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.RT.VisualComponents.Viewer
{
    /// <summary>
    /// A panel placed at a component's rectangle that shows the component.
    /// </summary>
    internal sealed class ElledorViewerComponentVisual : Grid, IElledorViewerComponentVisual
    {
        #region Properties
        public ElledorComponent Comp { get; private set; }
        #endregion

        #region Constructor
        public ElledorViewerComponentVisual(ElledorComponent comp)
        {
            this.Comp = comp;
        }
        #endregion
    }
}
