using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// An item of an ElledorComboBox.
    /// </summary>
    public class ElledorComboBoxItem : ComboBoxItem
    {
    }
}
