/*
 * Extends this library's TabItem with two dependency properties, a brush and a title, that
 * templates or bindings can read; the class itself never reads them.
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
using Windows.UI.Xaml.Markup;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class RibbonFlowTabControlItem : TabItem
    {
        /// <summary>
        /// Defaults to null, so a template bound to it draws nothing until a brush is set.
        /// </summary>
        public static readonly DependencyProperty DarkContextualBrushProperty = DependencyProperty.Register("DarkContextualBrush", typeof(Brush), typeof(RibbonFlowTabControlItem),
            new PropertyMetadata(null));

        public Brush DarkContextualBrush
        {
            get { return (Brush)GetValue(DarkContextualBrushProperty); }
            set { SetValue(DarkContextualBrushProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, so bindings that show the title get text
        /// even when it is unset.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(RibbonFlowTabControlItem),
            new PropertyMetadata(""));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public RibbonFlowTabControlItem()
        {
        }
    }
}
