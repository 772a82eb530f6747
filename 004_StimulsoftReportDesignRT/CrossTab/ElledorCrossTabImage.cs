/*
 * Rebuilds a transparent canvas that shows a selected cross-tab together with its child components
 * as designer visuals. InvalidateCrossTab must be called after SelectedCrossTab is set; it
 * replaces all existing children on each call.
 */
using Stimulsoft.Report;
using Stimulsoft.Report.CrossTab;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Visuals.Helpers;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.CrossTab
{
    internal sealed class ElledorCrossTabImage : Canvas
    {
        #region Properties
        public ElledorCrossTab SelectedCrossTab = null;
        #endregion

        #region Fields
        public ElledorDesignerControl designerControl;
        #endregion

        #region Methods
        public ElledorCrossTabImage()
            : base()
        {
            // A transparent brush, unlike a null background, lets the whole canvas receive pointer
            // input.
            this.Background = new SolidColorBrush(Windows.UI.Colors.Transparent);
        }

        public void InvalidateCrossTab()
        {
            // Clearing first stops repeated calls from stacking duplicate visuals.
            Children.Clear();

            UIElement parentControl = ElledorDesignerVisualComponentHelper.GetDesignerVisualComponent(SelectedCrossTab);

            // The cross-tab's own visual is added first so its components, added afterwards, draw
            // on top of it.
            Children.Add(parentControl);

            foreach (ElledorComponent component in SelectedCrossTab.Components)
            {
                UIElement control = ElledorDesignerVisualComponentHelper.GetDesignerVisualComponent(component);
                Children.Add(control);
            }
        }
        #endregion
    }
}
