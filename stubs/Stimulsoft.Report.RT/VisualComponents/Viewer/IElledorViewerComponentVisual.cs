// Stand-in for the report engine (Stimulsoft.Report.RT): an element that shows a component in the viewer.
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.RT.VisualComponents.Viewer
{
    public interface IElledorViewerComponentVisual
    {
        /// <summary>
        /// Gets the component the element shows.
        /// </summary>
        ElledorComponent Comp { get; }
    }
}
