/*
 * A ToggleButton subtype with no members of its own, so it behaves exactly like ToggleButton.
 */
namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class ElledorQuickToggleButton : Windows.UI.Xaml.Controls.Primitives.ToggleButton
    {
    }
}
