using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The combo box of the controls.
    /// </summary>
    public class ElledorComboBox : ComboBox
    {
    }
}
