/*
 * Gives app pages a shared base that swaps in a lock control while the app view is snapped,
 * re-localizes on language change, and blocks the page while helper windows are open.
 * Subscriptions to window size, window helper and localization events are added on navigation to
 * the page and removed on navigation away. Derived pages override the empty virtual hooks to
 * react.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using System;

namespace Stimulsoft.Controls.RT.Controls
{
	public abstract class ElledorPageBase : Page
	{
		#region Fields
		/// <summary>
		/// Senders of open-window events not yet closed; the page stays blocked while this list is
		/// non-empty.
		/// </summary>
		private List<object> openWindows;

        private ElledorLockControl lockControl;
        /// <summary>
        /// Page content hidden behind the lock control, restored when the view leaves the snapped
        /// state.
        /// </summary>
        private UIElement lastContent;

		#endregion

		#region Methods
		protected virtual void GoBack()
		{

		}

        protected virtual void Localize()
        {
        
        }

		protected virtual void BlockPage(bool useDictionaryPanel)
		{

		}

		protected virtual void UnblockPage()
		{

		}
		#endregion

		#region Methods.Helper
        protected ElledorPageBase()
        {
            var window = Window.Current;
            window.SizeChanged += OnSizeChanged;
        }
		#endregion

        #region Page virtuals
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Removing first keeps a single subscription, since the constructor already subscribed
            // and the page may be navigated to more than once.
            Window.Current.SizeChanged -= OnSizeChanged;
            Window.Current.SizeChanged += OnSizeChanged;

            Helpers.ElledorWindowHelper.Opened += WindowHelperOpened;
            Helpers.ElledorWindowHelper.Closed += WindowHelperClosed;

            Stimulsoft.Base.Localization.ElledorLocalization.LocalizationChanged += ThisLocalizationChanged;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            Window.Current.SizeChanged -= OnSizeChanged;

            Helpers.ElledorWindowHelper.Opened -= WindowHelperOpened;
            Helpers.ElledorWindowHelper.Closed -= WindowHelperClosed;

            Stimulsoft.Base.Localization.ElledorLocalization.LocalizationChanged -= ThisLocalizationChanged;
        }

        #region Events
        public void OnSizeChanged(object sender, WindowSizeChangedEventArgs args)
        {
            if (ApplicationView.Value == ApplicationViewState.Snapped)
            {
                if (lockControl == null)
                    lockControl = new ElledorLockControl();

                // Without this check a second size change while snapped would store the lock
                // control itself as lastContent and lose the real content.
                if (Content != lockControl)
                {
                    lastContent = Content;
                    Content = lockControl;
                }
            }
            else
            {
                if (lockControl != null && Content == lockControl)
                {
                    Content = lastContent;
                    lastContent = null;
                }
            }
        }
        #endregion

        void ThisLocalizationChanged(object sender, EventArgs e)
        {
            Localize();

            if (lockControl != null) lockControl.Localize();
        }

        private void WindowHelperOpened(object sender, EventArgs e)
        {
            if (openWindows == null) openWindows = new List<object>();
            openWindows.Add(sender);

            // Only the first open window blocks the page, using that window's setting; the sender
            // must be an ElledorWindow or the cast throws.
            if (openWindows.Count == 1) BlockPage(((ElledorWindow)sender).UseDictionaryPanel);
        }

        private void WindowHelperClosed(object sender, EventArgs e)
        {
            if (openWindows == null) openWindows = new List<object>();
            // Close events for windows not recorded here are ignored and never unblock the page.
            if (openWindows.Contains(sender) == false) return;

            openWindows.Remove(sender);

            if (openWindows.Count == 0) UnblockPage();
        }
        #endregion
	}
}
