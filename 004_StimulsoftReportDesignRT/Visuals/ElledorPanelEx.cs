using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.Visuals
{
    /// <summary>
    /// The panel the designer draws the column lines of a page, a band or a panel in; each line is placed by its own
    /// render transform.
    /// </summary>
    internal sealed class ElledorPanelEx : Canvas
    {
    }
}
