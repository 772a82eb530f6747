/*
 * A plain Button subtype used as a color swatch, whose Background the color panel reads.
 */
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class RibbonSmallColorButton : Button
    {
    }
}
