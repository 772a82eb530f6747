/*
 * Draws the translucent cyan rectangle that marks an editable component. Its border color follows
 * the component's highlight state.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Visuals;

internal sealed class ElledorSelectionVisual : ElledorVisual
{
    #region Methods
    public void AnimateBorderColorTo(ElledorHighlightState state)
    {
        // Active uses the active-highlight color and any other state uses the show color. The
        // brush is swapped at once rather than animated.
        Color color = (state == ElledorHighlightState.Active)
            ? ElledorOptions.Viewer.HighlightActiveBorderColor
            : ElledorOptions.Viewer.HighlightShowBorderColor;

        BorderInternal.BorderBrush = new SolidColorBrush(color);
    }

    /// <summary>
    /// Unlike the base class, this moves and resizes immediately and ignores the duration and
    /// delay.
    /// </summary>
    public override void AnimateTo(double left, double top, double width, double height, double duration, double delayValue)
    {
        Transform.X = left;
        Transform.Y = top;

        Width = width;
        Height = height;
    }

    protected override void InitBorder()
    {
        BorderInternal.BorderThickness = new Thickness(1.5);
        BorderInternal.Background = new SolidColorBrush(
            Color.FromArgb(
                50,
                0, 215, 255));
        BorderInternal.BorderBrush = Brushes.Gray;
    }
    #endregion
}
