using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The list box of the controls.
    /// </summary>
    public class ElledorListBox : ListBox
    {
    }
}
