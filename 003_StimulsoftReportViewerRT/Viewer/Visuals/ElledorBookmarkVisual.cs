/*
 * Draws a bookmark marker as a thin red-bordered box. Its white fill is partly transparent, with
 * alpha 150 of 255, so the page beneath stays visible.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Visuals;

internal sealed class ElledorBookmarkVisual : ElledorVisual
{
    #region Methods
    protected override void InitBorder()
    {
        BorderInternal.BorderThickness = new Thickness(1);
        BorderInternal.Background = new SolidColorBrush(
            Color.FromArgb(
                150,
                255, 255, 255));
        BorderInternal.BorderBrush = Brushes.Red;
    }
    #endregion
}
