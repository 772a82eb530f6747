/*
 * Serves as the base for the viewer's overlay shapes and page cards. Each is a user control whose
 * content is a single border and whose position lives in a translate transform, so moving it means
 * changing the transform's X and Y. Derived types style the border by overriding InitBorder, which
 * the constructor calls before setting the border as content. Movement and fades run as
 * storyboards, and the shared LockAnimation switch sets every duration to zero so changes appear
 * at once.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;

namespace Stimulsoft.Report.Viewer.RT.Viewer.Visuals;

internal abstract class ElledorVisual : UserControl
{
    #region Fields
    /// <summary>
    /// This flag is static, so it affects all visuals at the same time.
    /// </summary>
    internal static bool LockAnimation;
    protected readonly TranslateTransform Transform;
    /// <summary>
    /// Created by its field initializer, so it already exists when the constructor calls
    /// InitBorder.
    /// </summary>
    protected internal readonly Border BorderInternal = new Border();
    #endregion

    #region Properties
    public double Left
    {
        get
        {
            return Transform.X;
        }
        set
        {
            Transform.X = value;
        }
    }

    public double Top
    {
        get
        {
            return Transform.Y;
        }
        set
        {
            Transform.Y = value;
        }
    }
    #endregion

    #region Methods

    public void AnimateOpacityTo(double opacity, double duration, double delay = 0)
    {
        // An exact match with the current opacity skips the storyboard.
        if (Opacity == opacity) return;

        DoubleAnimation animation = new DoubleAnimation
        {
            From = this.Opacity,
            To = opacity,
            Duration = LockAnimation
                ? new Duration(TimeSpan.FromSeconds(0))
                : TimeSpan.FromSeconds(duration),
            BeginTime = TimeSpan.FromSeconds(delay)
        };

        Storyboard.SetTarget(animation, this);
        Storyboard.SetTargetProperty(animation, "Opacity");

        Storyboard storyboard = new Storyboard();
        storyboard.Children.Add(animation);
        storyboard.Begin();

        // The local value is also set to the target, so a later call with the same opacity returns
        // early.
        Opacity = opacity;
    }

    public virtual void AnimateTo(double left, double top, double width, double height, double duration, double delayValue)
    {
        Storyboard storyboard = new Storyboard();
        TimeSpan durationValue = TimeSpan.FromSeconds(LockAnimation ? 0 : duration);
        TimeSpan delay = TimeSpan.FromSeconds(delayValue);

        // Size changes at once; only the position is animated.
        Width = width;
        Height = height;

        // Only an axis that changes gets an animation, and each animation starts from the current
        // offset.
        if (left != Transform.X)
        {
            DoubleAnimation xAnimation = new DoubleAnimation
            {
                From = Transform.X,
                To = left,
                Duration = durationValue,
                BeginTime = delay
            };
            Storyboard.SetTarget(xAnimation, Transform);
            Storyboard.SetTargetProperty(xAnimation, "X");
            storyboard.Children.Add(xAnimation);
        }

        if (top != Transform.Y)
        {
            DoubleAnimation yAnimation = new DoubleAnimation
            {
                From = Transform.Y,
                To = top,
                Duration = durationValue,
                BeginTime = delay
            };
            Storyboard.SetTarget(yAnimation, Transform);
            Storyboard.SetTargetProperty(yAnimation, "Y");
            storyboard.Children.Add(yAnimation);
        }

        // When neither axis changes, nothing is started and the transform is left as it is.
        if (storyboard.Children.Count <= 0) return;

        storyboard.Begin();

        // The transform is set to the targets, so Left and Top report them right away.
        Transform.X = left;
        Transform.Y = top;
    }

    /// <summary>
    /// This variant can reveal the visual before the move and collapse it afterwards.
    /// </summary>
    public void AnimateTo(double left, double top, TimeSpan duration, TimeSpan delay, bool showBefore, bool hideAfter)
    {
        Storyboard storyboard = new Storyboard();
        TimeSpan durationValue = LockAnimation ? TimeSpan.FromSeconds(0) : duration;

        if (showBefore)
        {
            Visibility = Visibility.Visible;
        }

        if (left != Transform.X)
        {
            DoubleAnimation xAnimation = new DoubleAnimation
            {
                From = Transform.X,
                To = left,
                Duration = durationValue,
                BeginTime = delay
            };
            Storyboard.SetTarget(xAnimation, Transform);
            Storyboard.SetTargetProperty(xAnimation, "X");
            storyboard.Children.Add(xAnimation);
        }

        if (top != Transform.Y)
        {
            DoubleAnimation yAnimation = new DoubleAnimation
            {
                From = Transform.Y,
                To = top,
                Duration = durationValue,
                BeginTime = delay
            };
            Storyboard.SetTarget(yAnimation, Transform);
            Storyboard.SetTargetProperty(yAnimation, "Y");
            storyboard.Children.Add(yAnimation);
        }

        if (storyboard.Children.Count > 0)
        {
            if (hideAfter)
            {
                // Collapsing waits for the storyboard's Completed event, so the visual stays
                // visible while it moves.
                storyboard.Completed += PathAnimationStoryboardHideCompleted;
                storyboard.Begin();
                return;
            }
            else
            {
                storyboard.Begin();
            }
        }

        // Reached with hideAfter set only when there was nothing to animate, so the visual
        // collapses at once.
        if (hideAfter) Visibility = Visibility.Collapsed;
    }

    private void PathAnimationStoryboardHideCompleted(object sender, object e)
    {
        Visibility = Visibility.Collapsed;
    }

    protected virtual void InitBorder()
    {
        BorderInternal.Background = Brushes.White;
        BorderInternal.BorderBrush = Brushes.Black;
        BorderInternal.BorderThickness = new Thickness(1);
    }
    #endregion

    #region.ctor
    /// <summary>
    /// InitBorder is virtual and is called here, so an override runs before the derived
    /// constructor's own body.
    /// </summary>
    protected ElledorVisual()
    {
        Transform = new TranslateTransform();
        RenderTransform = Transform;
        InitBorder();
        Content = BorderInternal;
    }
    #endregion
}
