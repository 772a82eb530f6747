using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// An item of an ElledorListBox.
    /// </summary>
    public class ElledorListBoxItem : ListBoxItem
    {
    }
}
