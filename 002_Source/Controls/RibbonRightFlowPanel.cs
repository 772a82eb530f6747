/*
 * Implements a side panel that collapses and expands with animation when the template's
 * ButtonResize is clicked. Each click flips isOpen and runs a 400 ms storyboard. The storyboard
 * animates Width to NormalPanelWidth or to 24, and turns the template's rotateTransform to 0 or
 * 180 degrees. Content is made visible before opening starts and collapsed only after closing
 * ends. CheckedOpenState is raised when either storyboard completes.
 */
using System;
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
    public sealed class RibbonRightFlowPanel : ContentControl
    {
        /// <summary>
        /// Starts true, so a freshly templated panel is treated as open and its arrow angle starts
        /// at 0.
        /// </summary>
        private bool isOpen = true;

        /// <summary>
        /// Taken from the template; both storyboards animate its Angle.
        /// </summary>
        RotateTransform rotateTransform;

        /// <summary>
        /// Read only when Show builds its animation, so changing it while the panel is open takes
        /// effect on the next Show.
        /// </summary>
        public double NormalPanelWidth = 330;

        public RibbonRightFlowPanel()
        {
        }

        /// <summary>
        /// Defaults to Visible; the class itself never reads it, so only a template binding can use
        /// it.
        /// </summary>
        public static readonly DependencyProperty ShowResizeButtonProperty = DependencyProperty.Register("ShowResizeButton", typeof(Visibility),
            typeof(RibbonRightFlowPanel), new PropertyMetadata(Visibility.Visible));

        public Visibility ShowResizeButton
        {
            get { return (Visibility)GetValue(ShowResizeButtonProperty); }
            set { SetValue(ShowResizeButtonProperty, value); }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var buttonResize = GetTemplateChild("ButtonResize") as Button;
            rotateTransform = GetTemplateChild("rotateTransform") as RotateTransform;
            // Sets the angle without animation so that a newly applied template shows the arrow
            // matching the current open state, for example 180 while closed.
            if (rotateTransform != null)
                rotateTransform.Angle = isOpen ? 0 : 180;

            if (buttonResize == null) return;

            // Removing first keeps the handler attached once if the template hands back the same
            // button again, so one click cannot toggle twice.
            buttonResize.Click -= ButtonResizeClick;
            buttonResize.Click += ButtonResizeClick;
        }
        
        public void Show()
        {
            // Content is shown before the width grows so that it widens into view, undoing the
            // collapse made after Hide.
            var elem = Content as UIElement;
            if (elem != null)
                elem.Visibility = Visibility.Visible;

            // EnableDependentAnimation is needed because Width animates on the UI thread; without
            // it the platform would skip the width change and only the rotation would run.
            var animation = new DoubleAnimation
            {
                To = NormalPanelWidth,
                EasingFunction = new CircleEase { EasingMode = EasingMode.EaseOut },
                EnableDependentAnimation = true,
                Duration = TimeSpan.FromMilliseconds(400),
                BeginTime = TimeSpan.Zero
            };

            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, "Width");

            var rotateAnimation = new DoubleAnimation
            {
                To = 0,
                Duration = TimeSpan.FromMilliseconds(400),
                BeginTime = TimeSpan.Zero
            };

            Storyboard.SetTarget(rotateAnimation, rotateTransform);
            Storyboard.SetTargetProperty(rotateAnimation, "Angle");

            var sb = new Storyboard();
            // Unlike Hide, opening needs no clean-up once it ends, so completion only raises the
            // state event.
            sb.Completed += (param0, param1) => 
            {
                InvokeCheckedOpenState();
            };
            sb.Children.Add(animation);
            sb.Children.Add(rotateAnimation);

            sb.Begin();
        }

        public void Hide()
        {
            // The panel shrinks to 24 wide rather than 0, and its content stays visible until the
            // storyboard completes.
            var animation = new DoubleAnimation
            {
                To = 24,
                EasingFunction = new CircleEase { EasingMode = EasingMode.EaseOut },
                EnableDependentAnimation = true,
                Duration = TimeSpan.FromMilliseconds(400),
                BeginTime = TimeSpan.Zero
            };

            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, "Width");

            var rotateAnimation = new DoubleAnimation
            {
                To = 180,
                Duration = TimeSpan.FromMilliseconds(400),
                BeginTime = TimeSpan.Zero
            };

            Storyboard.SetTarget(rotateAnimation, rotateTransform);
            Storyboard.SetTargetProperty(rotateAnimation, "Angle");

            var sb = new Storyboard();
            sb.Completed += StoryboardHideCompleted;
            sb.Children.Add(animation);
            sb.Children.Add(rotateAnimation);

            sb.Begin();
        }

        void ButtonResizeClick(object sender, RoutedEventArgs e)
        {
            if (isOpen)
                Hide();
            else
                Show();

            // The flag flips as soon as an animation starts, not when it ends, so a second click
            // during an animation starts the opposite one from the current width.
            isOpen = !isOpen;
        }

        void StoryboardHideCompleted(object sender, object e)
        {
            // Collapsing only after the width reaches 24 keeps the content from vanishing at the
            // start of the shrink.
            var elem = Content as UIElement;
            if(elem != null)
                elem.Visibility = Visibility.Collapsed;

            InvokeCheckedOpenState();
        }

        #region control state event

        public event EventHandler CheckedOpenState;

        /// <summary>
        /// Handlers receive null as both sender and arguments.
        /// </summary>
        private void InvokeCheckedOpenState()
        {
            if (CheckedOpenState != null)
                CheckedOpenState(null, null);
        }

        #endregion

    }
}
