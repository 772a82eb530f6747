/*
 * A popup-hosted window. On the first Show, Initialize applies the "ElledorWindowRTStyle" style
 * and wraps the window in a Border inside a Popup. Each Show then sizes that border to the app
 * window, resets DialogResult, opens the popup and announces itself through ElledorWindowHelper.
 * While loaded, every window listens to the helper's Opened and Closed events and stays disabled
 * as long as any other announced window is open. Close hides the popup and announces the close,
 * and the popup's own Closed event raises this window's Closed.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Animation;

namespace Stimulsoft.Controls.RT.Controls
{
	[TemplatePart(Name = "Root", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "CloseButton", Type = typeof(ButtonBase))]
    public class ElledorWindow : ContentControl
    {
        #region Properties
        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
            typeof(string), typeof(ElledorWindow), null);


        private bool dialogResult;
        /// <summary>
        /// Assigning a result closes the window right away. Show resets the result to false.
        /// </summary>
        public bool DialogResult
        {
            get
            {
                return this.dialogResult;
            }
            set
            {
                this.dialogResult = value;
                this.Close();
            }
        }
        #endregion

        #region Private Fields
        private Popup childWindowPopup;
        private Border rootBorder;
	    /// <summary>
	    /// Subtracted from the app window's width when Show sizes the root border.
	    /// </summary>
	    public int RightMargin;

        public bool HasHelpButton;

        /// <summary>
        /// Read only during the first Initialize, so it must be set before the first Show. When it
        /// is false, the window is top-aligned with a 65-pixel top margin.
        /// </summary>
        protected bool ShowInCenter;

        #endregion

        #region Apply Template
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var closeButton = GetTemplateChild("CloseButton") as Button;
            // Without a CloseButton template part, the help button is not wired either.
            if (closeButton == null)
                return;

            closeButton.Click += this.CloseButtonMouseClick;

            if (HasHelpButton)
            {
                // When HasHelpButton is true, the template must contain a Button named
                // "HelpButton", and the flag must be set before the template is applied.
                var helpButton = GetTemplateChild("HelpButton") as Button;
                helpButton.Visibility = Visibility.Visible;
                helpButton.Click += this.HelpButtonClick;
            }
            
            
        }
        #endregion

        #region Events
        
        private void CloseButtonMouseClick(object sender, RoutedEventArgs e)
        {
            // CloseButtonClick is raised before Close, so its handlers still see the popup open.
            this.InvokeCloseButtonClick();
            this.Close();
        }
        protected virtual void HelpButtonClick(object sender, RoutedEventArgs e)
        {

        }

        public event EventHandler Closed;

        public event EventHandler CloseButtonClick;

        protected internal virtual bool UseDictionaryPanel
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Event Handlers

        private void ChildWindowPopupClosed(object sender, object e)
        {
            if (this.Closed != null)
                this.Closed(this, EventArgs.Empty);
        }

        
        #endregion

        private void InvokeCloseButtonClick()
        {
            if (this.CloseButtonClick != null)
                this.CloseButtonClick(this, EventArgs.Empty);
        }

        private void Initialize()
        {
            // if we already a part of the visual state don't initialize again.
            if (this.childWindowPopup != null)
                return;
            this.Style = (Style)Application.Current.Resources["ElledorWindowRTStyle"];             

            // initialize popup container.            
            this.childWindowPopup = new Popup { IsHoldingEnabled = false, IsRightTapEnabled = false, ChildTransitions = new TransitionCollection { new PopupThemeTransition() } };
            
            
            // The window is placed inside a border so that Show can size the border to the app
            // window while the window's own alignment and margin position it inside.
            this.rootBorder = new Border { Child = this };
            if (!ShowInCenter)
            {
                this.VerticalAlignment = VerticalAlignment.Top;
                this.Margin = new Thickness(0,65,0,0);
            }

            this.childWindowPopup.Child = this.rootBorder;
            this.childWindowPopup.Closed += this.ChildWindowPopupClosed;
            this.Loaded += this.ThisLoaded;
            this.Unloaded += this.ThisUnloaded;
        }
        
		private void ThisLoaded(object sender, RoutedEventArgs e)
        {            
			// The helper events are subscribed on Loaded and removed on Unloaded, so this window
			// counts only the windows announced while it is in the visual tree.
			Helpers.ElledorWindowHelper.Opened += WindowHelperOpened;
			Helpers.ElledorWindowHelper.Closed += WindowHelperClosed;
        }

        private void ThisUnloaded(object sender, RoutedEventArgs e)
        {
			Helpers.ElledorWindowHelper.Opened -= WindowHelperOpened;
			Helpers.ElledorWindowHelper.Closed -= WindowHelperClosed;
        }

	    /// <summary>
	    /// The other windows announced open and not yet closed. For example, if B opens, this
	    /// window is disabled (count 1). If C then opens, the count is 2. When B closes, the count
	    /// is 1 and the window stays disabled. When C closes, the count is 0 and the window is
	    /// enabled again.
	    /// </summary>
	    private List<object> openWindows;
		private void WindowHelperOpened(object sender, EventArgs e)
		{
			if (sender == this)
				return;

			if (openWindows == null)
				openWindows = new List<object>();
			openWindows.Add(sender);

			if (openWindows.Count == 1)
				IsEnabled = false;
		}

		private void WindowHelperClosed(object sender, EventArgs e)
		{
			if (sender == this)
				return;

			if (openWindows == null)
				openWindows = new List<object>();

			// A close from a window that opened before this one started listening is ignored, so
			// the count never goes below zero.
			if (!openWindows.Contains(sender))
				return;

			openWindows.Remove(sender);

			if (openWindows.Count == 0)
				IsEnabled = true;
		}

        public void Show()
        {
            this.Initialize();

            // The border takes the full height of the app window and its width minus RightMargin.
            this.rootBorder.Width = Windows.UI.Xaml.Window.Current.Bounds.Width - RightMargin;
            this.rootBorder.Height = Windows.UI.Xaml.Window.Current.Bounds.Height;
            
            this.dialogResult = false;
            this.childWindowPopup.IsOpen = true;

            Helpers.ElledorWindowHelper.InvokeOpened(this);
        }

        public void Close()
        {
            // Nothing happens if the window was never shown or is already closed, so the helper
            // never hears a second close for the same window.
            if (this.childWindowPopup == null || !this.childWindowPopup.IsOpen)
                return;

            this.childWindowPopup.IsOpen = false;

            Helpers.ElledorWindowHelper.InvokeClosed(this);
        }

        
    }
}
