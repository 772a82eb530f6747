/*
 * Declares a sealed Button subclass with an empty constructor and no members of its own, so
 * clicks, content and styling all behave as in Button.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class RibbonApplicationButton : Button
    {
        public RibbonApplicationButton()
        {
        }
    }
}
