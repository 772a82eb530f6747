using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The grid view of the controls.
    /// </summary>
    public class ElledorGridView : GridView
    {
    }
}
