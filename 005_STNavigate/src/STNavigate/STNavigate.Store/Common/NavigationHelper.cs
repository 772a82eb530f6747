using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace STNavigate.Common
{
    /// <summary>
    /// NavigationHelper aids in navigation between pages: it provides the command that goes back
    /// and raises LoadState and SaveState when its page is navigated to and from.
    /// </summary>
    public class NavigationHelper
    {
        #region Fields
        private Page page;
        private RelayCommand goBackCommand;
        #endregion

        #region Properties
        /// <summary>
        /// The command the back button binds to: it goes back when the page's frame can go back.
        /// </summary>
        public RelayCommand GoBackCommand
        {
            get
            {
                if (this.goBackCommand == null)
                {
                    this.goBackCommand = new RelayCommand(() => this.page.Frame.GoBack(), () => this.page.Frame != null && this.page.Frame.CanGoBack);
                }
                return this.goBackCommand;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised when the page is navigated to, with the navigation parameter.
        /// </summary>
        public event LoadStateEventHandler LoadState;

        /// <summary>
        /// Raised when the page is navigated from, so that it saves its state.
        /// </summary>
        public event SaveStateEventHandler SaveState;
        #endregion

        #region Methods
        /// <summary>
        /// Invoked when the page is about to be displayed in a Frame.
        /// </summary>
        public void OnNavigatedTo(NavigationEventArgs e)
        {
            this.GoBackCommand.RaiseCanExecuteChanged();
            if (this.LoadState != null)
            {
                this.LoadState(this, new LoadStateEventArgs(e.Parameter, null));
            }
        }

        /// <summary>
        /// Invoked when the page will no longer be displayed in a Frame.
        /// </summary>
        public void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (this.SaveState != null)
            {
                this.SaveState(this, new SaveStateEventArgs(new Dictionary<String, Object>()));
            }
        }
        #endregion

        #region Constructor
        public NavigationHelper(Page page)
        {
            this.page = page;
        }
        #endregion
    }

    public delegate void LoadStateEventHandler(object sender, LoadStateEventArgs e);

    public delegate void SaveStateEventHandler(object sender, SaveStateEventArgs e);

    /// <summary>
    /// Event data for the LoadState event.
    /// </summary>
    public class LoadStateEventArgs : EventArgs
    {
        /// <summary>
        /// The parameter value passed to Frame.Navigate when this page was initially requested.
        /// </summary>
        public Object NavigationParameter { get; private set; }

        /// <summary>
        /// A dictionary of state preserved by this page during an earlier session, or null the first time.
        /// </summary>
        public Dictionary<string, Object> PageState { get; private set; }

        public LoadStateEventArgs(Object navigationParameter, Dictionary<string, Object> pageState)
        {
            this.NavigationParameter = navigationParameter;
            this.PageState = pageState;
        }
    }

    /// <summary>
    /// Event data for the SaveState event.
    /// </summary>
    public class SaveStateEventArgs : EventArgs
    {
        /// <summary>
        /// An empty dictionary to be populated with serializable state.
        /// </summary>
        public Dictionary<string, Object> PageState { get; private set; }

        public SaveStateEventArgs(Dictionary<string, Object> pageState)
        {
            this.PageState = pageState;
        }
    }
}
