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
    /// <summary>
    /// Tab item with a dark and a light brush for its template to bind to.
    /// </summary>
    public sealed class RibbonMainContextualTabControlItem : TabItem
    {
        public RibbonMainContextualTabControlItem()
        {
        }

        /// <summary>
        /// Registered on this owner type, so it is a separate property from the DarkContextualBrush
        /// on RibbonFlowTabControlItem.
        /// </summary>
        public readonly static DependencyProperty DarkContextualBrushProperty = DependencyProperty.Register("DarkContextualBrush", typeof(Brush), typeof(RibbonMainContextualTabControlItem),
            new PropertyMetadata(null));

        public Brush DarkContextualBrush
        {
            get { return (Brush)GetValue(DarkContextualBrushProperty); }
            set { SetValue(DarkContextualBrushProperty, value); }
        }

        /// <summary>
        /// Defaults to null like the dark brush.
        /// </summary>
        public readonly static DependencyProperty LightContextualBrushProperty = DependencyProperty.Register("LightContextualBrush", typeof(Brush), typeof(RibbonMainContextualTabControlItem),
            new PropertyMetadata(null));

        public Brush LightContextualBrush
        {
            get { return (Brush)GetValue(LightContextualBrushProperty); }
            set { SetValue(LightContextualBrushProperty, value); }
        }

    }
}
