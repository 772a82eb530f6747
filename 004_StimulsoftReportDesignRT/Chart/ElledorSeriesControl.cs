/*
 * Shows one shared popup where the user picks a chart series type, then passes the chosen type to
 * a callback supplied by the caller. Show creates the control and popup on first use, stores the
 * callback, places the popup against the given button and opens it. The first time the popup
 * opens, its Opened handler fills the grouped series list while a progress ring is shown. It then
 * unhooks itself, so the list is built only once per popup. Collect drops the shared instances, so
 * the next Show starts from scratch.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
#endregion

namespace Stimulsoft.Report.Design.RT.Chart
{
	internal sealed partial class ElledorSeriesControl : UserControl
	{
		#region Fields
		/// <summary>
		/// Shared across calls to Show; it is created together with popupWindow and cleared
		/// together with it in Collect.
		/// </summary>
		private static ElledorSeriesControl DefaultSeriesControl;
	    private static Popup popupWindow;
		/// <summary>
		/// Replaced on every Show, so OK invokes the callback of the most recent caller.
		/// </summary>
		private CreateSeriesDelegate CreateSeriesMethod;
		#endregion

        #region Methods
		private ElledorSeriesControl()
		{
			this.InitializeComponent();			
            if (DesignMode.DesignModeEnabled) return;
			this.Localize();
		}

        private void Localize()
        {
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }

		internal static void Show(Button button, CreateSeriesDelegate method)        
		{        			
            if (popupWindow == null)
            {
                DefaultSeriesControl = new ElledorSeriesControl();
                popupWindow = new Popup
                {
                    ChildTransitions = new TransitionCollection {new EntranceThemeTransition()},
                    IsLightDismissEnabled = true,
                    Child = DefaultSeriesControl
                };
                // Hooked once per new popup; the handler removes itself after the first opening.
                popupWindow.Opened += DefaultSeriesControl.PopupWindowOpened;
            }

            DefaultSeriesControl.CreateSeriesMethod = method;
			ElledorPopupHelper.ShowPopup(popupWindow, button, DefaultSeriesControl);			

			// Applied after ShowPopup, so it adjusts whatever offsets that helper set: 1 up and 10
			// left.
			popupWindow.VerticalOffset -= 1.0;
			popupWindow.HorizontalOffset -= 10.0;

			popupWindow.IsOpen = true; 
		}

		internal static void Collect()
		{
			popupWindow = null;
			DefaultSeriesControl = null;		
		}
        #endregion

        #region Event handlers
        #region Build content
        private async Task BuildAsync()
        {        
            this.cvs1.Source = ElledorSeriesData.GetGroupsByCategory();
            ((ListViewBase)this.semanticZoom.ZoomedOutView).ItemsSource = this.cvs1.View.CollectionGroups;

            await Task.Delay(100);
        }

		private async void PopupWindowOpened(object sender, object e)
		{
			// Unsubscribing first means that reopening the same popup keeps the list already built
			// instead of building it again.
			popupWindow.Opened -= this.PopupWindowOpened;

		    ProgressRing progressRing = new ProgressRing
			{
				Style = Application.Current.Resources["ElledorProgressRingStyle"] as Style
			};
            this.rootGrid.Children.Add(progressRing);

			await BuildAsync();

			progressRing.IsActive = false;
			this.rootGrid.Children.Remove(progressRing);
		    progressRing = null;

		    this.semanticZoom.Visibility = Visibility.Visible;
		}		
		#endregion

		private void ItemsGridSelectionChanged(object sender, SelectionChangedEventArgs e)
		{			
			// Tracks the selection so that OK is enabled only while an item is selected.
			this.buttonOk.IsEnabled = !(this.gridViewSeries.SelectedItem == null);
		}

		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{
			popupWindow.IsOpen = false;
		}

		private void ButtonOkClick(object sender, RoutedEventArgs e)
		{            										
			ElledorSeriesItem item = (ElledorSeriesItem)this.gridViewSeries.SelectedItem;			
			// The popup is closed before the callback runs, so the callback sees the picker
			// already dismissed.
			popupWindow.IsOpen = false;
			this.CreateSeriesMethod(item.Type);
		}
	    #endregion



        #region Delegates
        public delegate void CreateSeriesDelegate(Type type);
		#endregion
	}
}
