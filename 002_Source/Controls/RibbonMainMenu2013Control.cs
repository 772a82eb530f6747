/*
 * Hosts the 2013-style main menu. Its items are tab items, and SelectedPanel holds the content of
 * the selected one. The show and hide animations slide a border open or shut, fade the content and
 * rotate the back button, and the hide animation closes the popup when it finishes. The caller
 * must assign backButton and popupWindow before animating, because both are used without checks. A
 * show request made before the template is applied is remembered and run from OnApplyTemplate.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Animation;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class RibbonMainMenu2013Control : ItemsControl
    {
        #region Fields

        private Border borderAnimation;
        private ContentPresenter contentPresenter;
        /// <summary>
        /// Set once the template parts have been fetched. The animations need those parts, so
        /// StartShowAnimation checks this flag.
        /// </summary>
        private bool isInit;
        /// <summary>
        /// Records a show request made before the template existed, so that OnApplyTemplate can run
        /// it once.
        /// </summary>
        private bool needRunAnimation;

        public Ribbon2013BackButton backButton;
        public Popup popupWindow;

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty SelectedPanelProperty =
            DependencyProperty.Register("SelectedPanel", typeof(object), typeof(RibbonMainMenu2013Control), null);

        #endregion

        #region Properties

        public object SelectedPanel
        {
            get
            {
                return this.GetValue(SelectedPanelProperty);
            }
            set
            {
                this.SetValue(SelectedPanelProperty, value);
            }
        }

        #endregion

        #region Constructor

        public RibbonMainMenu2013Control()
        {
            this.DefaultStyleKey = typeof(RibbonMainMenu2013Control);
        }

        #endregion

        #region override

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Template parts are fetched and reset only on the first application of the template.
            // Later calls keep the existing references.
            if (isInit) return;
            isInit = true;

            this.borderAnimation = (Border)this.GetTemplateChild("borderAnimation");
            this.contentPresenter = (ContentPresenter)this.GetTemplateChild("contentPresenter");

            // The content starts invisible and the border collapsed, so the show animation always
            // begins from the hidden state.
            this.contentPresenter.Opacity = 0;
            this.borderAnimation.Width = 0;

            if (this.needRunAnimation)
            {
                this.needRunAnimation = false;
                StartShowAnimation();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the panel directly without changing the checked state of any tab item.
        /// </summary>
        internal void SetPanelContent(object panelContent)
        {
            this.SelectedPanel = panelContent;
        }

        /// <summary>
        /// Selects the TabItem.
        /// </summary>
        /// <param name="item">The TabItem.</param>
        internal void SetSelectedTabItem(RibbonMainMenu2013TabItem item)
        {
            if (item == null) return;
            // The other tabs are unchecked after the panel is switched. Setting IsChecked to false
            // only changes their visual state, so this loop does not call back into this method.
            this.SelectedPanel = item.PanelContent;

            for (int index = 0; index < this.Items.Count; index++)
            {
                var tabItem = this.Items[index] as RibbonMainMenu2013TabItem;
                if (tabItem != null && tabItem != item) tabItem.IsChecked = false;
            }
        }

        public void StartShowAnimation()
        {
            if (this.isInit)
            {
                #region Runs animation
                // Timeline example: in the first 250 ms the border widens from 0 to 250 and the
                // back button rotates from -90 to 0. The content then fades in from 150 ms to 850
                // ms, so most of the fade happens after the slide has finished.
                DoubleAnimation opacityAnimation = new DoubleAnimation
                {
                    From = 0,
                    To = 1,
                    Duration = TimeSpan.FromMilliseconds(700),
                    BeginTime = TimeSpan.FromMilliseconds(150)
                };

                Storyboard.SetTarget(opacityAnimation, this.contentPresenter);
                Storyboard.SetTargetProperty(opacityAnimation, "Opacity");

                DoubleAnimation rotateAnimation = new DoubleAnimation
                {
                    From = -90,
                    To = 0,
                    Duration = TimeSpan.FromMilliseconds(250),
                    BeginTime = TimeSpan.FromMilliseconds(0)
                };

                Storyboard.SetTarget(rotateAnimation, this.backButton.RotateTransform);
                Storyboard.SetTargetProperty(rotateAnimation, "Angle");

                var easeFunction = new CircleEase() { EasingMode = EasingMode.EaseOut };

                // Animating Width is a dependent animation in XAML, which does not run unless
                // EnableDependentAnimation is true.
                DoubleAnimation widthAnimation = new DoubleAnimation
                {
                    EnableDependentAnimation = true,
                    From = 0,
                    To = 250,
                    EasingFunction = easeFunction,
                    Duration = TimeSpan.FromMilliseconds(250),
                    BeginTime = TimeSpan.Zero
                };

                Storyboard.SetTarget(widthAnimation, this.borderAnimation);
                Storyboard.SetTargetProperty(widthAnimation, "Width");

                var storyboard = new Storyboard();
                storyboard.Children.Add(widthAnimation);
                storyboard.Children.Add(opacityAnimation);
                storyboard.Children.Add(rotateAnimation);
                storyboard.Begin();
                #endregion
            }
            else
            {
                this.needRunAnimation = true;
            }
        }

        internal void StartHideAnimation()
        {
            #region Run animation
            // No From values are set here, so each animation starts from the current value, even
            // if the show animation is still running. The content is hidden at once, and the slide
            // and the rotation reverse within 125 ms.
            DoubleAnimation opacityAnimation = new DoubleAnimation()
            {
                To = 0,
                Duration = TimeSpan.Zero,
                BeginTime = TimeSpan.Zero,
            };

            Storyboard.SetTarget(opacityAnimation, this.contentPresenter);
            Storyboard.SetTargetProperty(opacityAnimation, "Opacity");

            DoubleAnimation rotateAnimation = new DoubleAnimation()
            {
                To = -90,
                Duration = TimeSpan.FromMilliseconds(125),
                BeginTime = TimeSpan.Zero,
            };

            Storyboard.SetTarget(rotateAnimation, this.backButton.RotateTransform);
            Storyboard.SetTargetProperty(rotateAnimation, "Angle");

            DoubleAnimation widthAnimation = new DoubleAnimation
            {
                EnableDependentAnimation = true,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(125),
                BeginTime = TimeSpan.Zero
            };

            Storyboard.SetTarget(widthAnimation, this.borderAnimation);
            Storyboard.SetTargetProperty(widthAnimation, "Width");

            var storyboard = new Storyboard();
            // The popup closes only after the storyboard completes, so the collapse is visible
            // before the menu disappears.
            storyboard.Completed += this.StoryboardCompleted;
            storyboard.Children.Add(widthAnimation);
            storyboard.Children.Add(opacityAnimation);
            storyboard.Children.Add(rotateAnimation);
            storyboard.Begin();
            #endregion
        }

        private void StoryboardCompleted(object sender, object e)
        {
            this.popupWindow.IsOpen = false;
        }
        #endregion
    }
}
