/*
 * Provides the floating text box that edits a report component in place. Its position comes from a
 * translate transform set through the write-only Left and Top, it can fade with a storyboard, and
 * it is drawn with a 2-pixel border in the viewer's active-highlight color.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Stimulsoft.Report;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Editor;

internal sealed class ElledorEditorTextBox : Stimulsoft.Controls.RT.Controls.ElledorTextBox
{
    #region Fields
    private readonly TranslateTransform translateTransform;
    private readonly ScaleTransform scaleTransform;
    #endregion

    #region Properties
    public double Left
    {
        set
        {
            translateTransform.X = value;
        }
    }

    public double Top
    {
        set
        {
            translateTransform.Y = value;
        }
    }
    #endregion

    #region Methods
    public void AnimateOpacityTo(double opacity, TimeSpan duration, TimeSpan delay)
    {
        // Returns at once when the box is already at the target, so no storyboard is started for a
        // fade that would change nothing.
        if (Opacity == opacity) return;

        Storyboard storyboard = new Storyboard();

        DoubleAnimation animation = new DoubleAnimation
        {
            From = this.Opacity,
            To = opacity,
            Duration = duration,
            BeginTime = delay
        };

        // The animation starts from the current opacity. The local Opacity is not assigned
        // afterwards, so the storyboard's end value is what holds the new opacity.
        Storyboard.SetTarget(animation, this);
        Storyboard.SetTargetProperty(animation, "Opacity");

        storyboard.Children.Add(animation);
        storyboard.Begin();
    }
    #endregion

    #region.ctor
    public ElledorEditorTextBox()
    {
        translateTransform = new TranslateTransform();
        scaleTransform = new ScaleTransform();

        BorderBrush = new SolidColorBrush(ElledorOptions.Viewer.HighlightActiveBorderColor);
        BorderThickness = new Thickness(2);

        // Scale is listed before translation, so any scaling acts about the box's own origin
        // before the box is moved to Left and Top.
        TransformGroup transformGroup = new TransformGroup();
        transformGroup.Children.Add(scaleTransform);
        transformGroup.Children.Add(translateTransform);
        RenderTransform = transformGroup;

        Width = 200;
        Height = 280;
        // A GUID with its dashes removed, after a letter prefix, gives each instance a distinct
        // name.
        Name = "n" + Guid.NewGuid().ToString().Replace("-", string.Empty);
    }
    #endregion
}
