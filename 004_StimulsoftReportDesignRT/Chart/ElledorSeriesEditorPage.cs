/*
 * Edits the series list of a chart inside the designer. OnNavigatedTo reads an object array
 * holding the designer control and the chart, saves and locks the designer's right panel, then
 * fills seriesItems from chart.Series and selects the first entry. Selecting an entry shows its
 * series in the designer's properties panel, and each property grid edit tells the selected entry
 * to refresh its Name. Add and remove change chart.Series and seriesItems together, so both keep
 * the same order. OnNavigatedFrom detaches the property grid handler, restores the saved panel
 * state and unlocks the designer.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Text;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Controls;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.RT.HelpOnline;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.RT.Components.Design;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml;
using Windows.UI.ViewManagement;

namespace Stimulsoft.Report.Design.RT.Chart
{
	sealed partial class ElledorSeriesEditorPage : ElledorPageBase
	{
		#region class GridViewSeriesItem
		/// <summary>
		/// Wraps one chart series for the grid view and raises change notification for Name only.
		/// </summary>
		sealed class GridViewSeriesItem : INotifyPropertyChanged
		{
			#region Properties
            public string Name
            {
                get 
                {
                    // The title is converted through ElledorExpression to a string before it is
                    // shown.
                    return (string)(ElledorExpression)this.series.Title;                
                }
            }

			public string TypeName
			{
				get
				{
				    // Shows the series' ToString result inside square brackets.
				    return String.Format("[{0}]", this.series);
				}
			}

			public readonly ElledorSeries series;
			#endregion

			#region INotifyPropertyChanged interface
			PropertyChangedEventHandler propertyChangedHandler;

			/// <summary>
			/// Lock-free subscription: combine with the current delegate, then store it only if the
			/// field still holds the value that was read, otherwise retry with the newer value.
			/// </summary>
			public event PropertyChangedEventHandler PropertyChanged
			{
				add
				{
					PropertyChangedEventHandler handler = this.propertyChangedHandler;
					PropertyChangedEventHandler prevHandler;
					do
					{
						prevHandler = handler;
						PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(prevHandler, value);
						handler = Interlocked.CompareExchange(ref this.propertyChangedHandler, newHandler, prevHandler);
					}
					while (handler != prevHandler);
				}
				remove
				{
					PropertyChangedEventHandler handler = this.propertyChangedHandler;
					PropertyChangedEventHandler prevHandler;
					do
					{
						prevHandler = handler;
						PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(prevHandler, value);
						handler = Interlocked.CompareExchange(ref this.propertyChangedHandler, newHandler, prevHandler);
					}
					while (handler != prevHandler);
				}
			}

			/// <summary>
			/// Only Name is reported as changed, so a binding to TypeName is not refreshed by this
			/// call.
			/// </summary>
			public void InvokePropertyChanged()
			{
                if (this.propertyChangedHandler != null)
			        this.propertyChangedHandler(this, new PropertyChangedEventArgs("Name"));
			}
			#endregion

			#region Constructor
			public GridViewSeriesItem(ElledorSeries series)
			{
				this.series = series;
			}
			#endregion
		}
		#endregion
		/// <summary>
		/// Holds one wrapper per chart series at the same index, which ButtonRemoveClick relies on
		/// to remove from both lists with one index.
		/// </summary>
		private readonly ObservableCollection<GridViewSeriesItem> seriesItems = new ObservableCollection<GridViewSeriesItem>();
        private readonly ElledorPageHeader headerControl;
        private ElledorDesignerControl designerControl;	
		private ElledorChart chart;

        /// <summary>
        /// Wraps every current series, then selects the first one after a 10 ms delay; the caller
        /// runs this only when the chart has at least one series.
        /// </summary>
        private async Task BuildAsync()
        {
            foreach (ElledorSeries series in this.chart.Series)
                this.seriesItems.Add(new GridViewSeriesItem(series));

            await Task.Delay(10);
            this.gridViewSeries.SelectedIndex = 0;
        }

		public ElledorSeriesEditorPage()
		{
			this.InitializeComponent();

            // In the XAML designer no header is built and Localize is not run.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += BackButtonClick;
            this.rootGrid.Children.Insert(0, this.headerControl);

			this.Localize();
		}

        private ElledorDesignerRightPanelState lastDesignerPanelState;

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Expects the designer control at index 0 and the chart at index 1, as
            // ElledorChartDesigner.Design passes them.
            var parameter = e.Parameter as object[];
            this.designerControl = parameter[0] as ElledorDesignerControl;
            this.chart = parameter[1] as ElledorChart;

            // The selection is cleared before the panel state is saved and the designer is locked;
            // OnNavigatedFrom restores that state and unlocks it.
            this.designerControl.PropertiesPanelService.SelectedObject = null;
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();

            this.cvs1.Source = this.seriesItems;
            // With no series there is nothing to build, so the progress ring is skipped.
            if (this.chart.Series.Count > 0)
            {
                var progressRing = new ProgressRing
                {
                    Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"]
                };
                // The ring sits in row 1 of rootGrid while the list is filled, and it is removed
                // once BuildAsync completes.
                progressRing.SetValue(Grid.RowProperty, 1);
                this.rootGrid.Children.Add(progressRing);
                await this.BuildAsync();
                progressRing.IsActive = false;
                this.rootGrid.Children.Remove(progressRing);
                this.gridViewSeries.Visibility = Visibility.Visible;
            }
            // Shows the grid even when the chart has no series, so an empty list is displayed.
            this.gridViewSeries.Visibility = Visibility.Visible;
            this.designerControl.ShowPropertiesFlowPanel();
			// Subscribed on every navigation to the page and detached in OnNavigatedFrom, so
			// handlers do not pile up on repeat visits.
			this.designerControl.PropertiesPanelService.propertyGrid.ChangeValue += PropertyGridChangeValue;
		}

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.designerControl.PropertiesPanelService.propertyGrid.ChangeValue -= PropertyGridChangeValue;
            ElledorSeriesControl.Collect();
            ElledorLineMarkerWindow.Collect();
            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

		protected override void Localize()
		{
            this.headerControl.Title = ElledorLocalization.Get("Chart", "SeriesEditorForm");
			AutomationProperties.SetName(this.buttonAdd, ElledorLocalization.GetEx("Chart", "AddSeries"));
			AutomationProperties.SetName(this.buttonRemove, ElledorLocalization.GetEx("Chart", "RemoveSeries"));
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
		}

        /// <summary>
        /// Any value change in the property grid re-raises Name on the selected entry, so a renamed
        /// series shows its new title in the list.
        /// </summary>
        private void PropertyGridChangeValue(object sender, EventArgs e)
        {
            var selectedItem = this.gridViewSeries.SelectedItem as GridViewSeriesItem;
            selectedItem.InvokePropertyChanged();
        }

        /// <summary>
        /// Disables the app bar, the series list, the back button and the property grid;
        /// UnblockPage re-enables the same four controls.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottomAppBar.IsEnabled = false;
            this.gridViewSeries.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
            this.designerControl.PropertiesPanelService.propertyGrid.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.gridViewSeries.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
            this.designerControl.PropertiesPanelService.propertyGrid.IsEnabled = true;
        }

        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_charts.htm");
        }

		#region Events
        void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

		/// <summary>
		/// The selection drives the properties panel: the selected series becomes its object, and
		/// with no selection the panel is cleared and Remove is hidden.
		/// </summary>
		void SeriesSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            var selectedItem = this.gridViewSeries.SelectedItem as GridViewSeriesItem;
            if (selectedItem == null)
            {
                this.buttonRemove.Visibility = Visibility.Collapsed;
                this.designerControl.PropertiesPanelService.SelectedObject = null;
            }
            else
            {
                this.buttonRemove.Visibility = Visibility.Visible;
                this.designerControl.PropertiesPanelService.SelectedObject = selectedItem.series;
            }
		}
        
        void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            ElledorSeriesControl.Show(buttonAdd, this.CreateSeriesDelegate);

        }

        void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            // The same index removes the series from the chart and its wrapper from the list; if
            // any remain, the selection returns to the first, e.g. removing index 2 of 3 leaves 2
            // items with index 0 selected.
            var index = this.gridViewSeries.SelectedIndex;
            this.chart.Series.RemoveAt(index);
            this.seriesItems.RemoveAt(index);
            if (this.seriesItems.Count > 0)
                this.gridViewSeries.SelectedIndex = 0;
        }

		/// <summary>
		/// Called by the series picker with the chosen series type; the series is created, appended
		/// to the chart, and then styled with the color the chart style gives it.
		/// </summary>
		private void CreateSeriesDelegate(Type type)
		{
			var newSeries = (ElledorSeries)ElledorActivator.CreateObject(type);
			this.chart.Series.Add(newSeries);
            newSeries.Core.ApplyStyle(
                this.chart.Style,
                this.chart.Style.Core.GetColorBySeries(newSeries));
			this.seriesItems.Add(new GridViewSeriesItem(newSeries));
			// Selects the new last entry, which puts the new series in the properties panel.
			this.gridViewSeries.SelectedIndex = this.seriesItems.Count - 1;
        }
		#endregion
	}
}
