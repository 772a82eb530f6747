// Stand-in for the report engine (Stimulsoft.Report.RT): makes the element that shows a component in the viewer. No
// rendering engine: a panel at the component's rectangle, with its background, its text (a check box shows a check
// mark) and, for a container, the elements of its components.
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.Helpers;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.RT.VisualComponents.Viewer
{
    public static class ElledorVisualComponentHelper
    {
        #region Methods
        /// <summary>
        /// Returns the element that shows a component, placed (on a canvas of its page inside the margins) at the
        /// component's rectangle.
        /// </summary>
        public static UIElement GetViewerVisualComponent(ElledorComponent comp)
        {
            var rect = ElledorRoundHelper.GetPaintRectangle(comp);
            var visual = new ElledorViewerComponentVisual(comp)
            {
                Width = rect.Width,
                Height = rect.Height
            };
            Canvas.SetLeft(visual, rect.X);
            Canvas.SetTop(visual, rect.Y);
            if (comp.Brush != null) visual.Background = comp.Brush.ToWinRTBrush();

            string text = GetText(comp);
            if (text != null)
            {
                visual.Children.Add(new TextBlock
                {
                    Text = text,
                    TextWrapping = TextWrapping.Wrap,
                    Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0))
                });
            }

            var container = comp as ElledorContainer;
            if (container != null && !(comp is ElledorPage) && container.Components.Count > 0)
            {
                // The elements of the components are placed on the page: this canvas is moved back to its origin.
                var canvas = new Canvas { Margin = new Thickness(-rect.X, -rect.Y, 0, 0) };
                foreach (ElledorComponent child in container.Components)
                {
                    canvas.Children.Add(GetViewerVisualComponent(child));
                }
                visual.Children.Add(canvas);
            }

            return visual;
        }

        private static string GetText(ElledorComponent comp)
        {
            var checkBox = comp as ElledorCheckBox;
            if (checkBox != null) return checkBox.IsChecked ? "\u2611" : "\u2610";

            var textComp = comp as IElledorText;
            return textComp != null && textComp.Text != null ? textComp.Text.Value : null;
        }
        #endregion
    }
}
