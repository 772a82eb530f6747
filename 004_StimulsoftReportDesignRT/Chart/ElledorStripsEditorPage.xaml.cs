/*
 * Edits the list of strips on a chart. On navigation it receives the designer control and the
 * chart through an object array. It then clears the property selection, saves and locks the
 * designer's right panel, and fills an observable collection of wrapper items that the grid view
 * shows through cvs1. Selecting an item shows its strip in the properties panel, and edits made
 * there refresh that item's text. The add and remove buttons change both chart.Strips and the
 * wrapper collection so the two stay in the same order. On leaving, the page unhooks the property
 * grid handler, restores the saved panel state and unlocks the designer.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.System;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Chart;
using Stimulsoft.Controls.RT.Controls;

#endregion

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorStripsEditorPage : ElledorPageBase
    {
        /// <summary>
        /// One wrapper per strip, kept in the same order as chart.Strips so a grid index and a
        /// chart position refer to the same strip.
        /// </summary>
        private readonly ObservableCollection<GridViewStripsItem> constantLinesItems = new ObservableCollection<GridViewStripsItem>();

        private readonly ElledorPageHeader headerControl;

        private ElledorDesignerControl designerControl;

        private ElledorChart chart;

        /// <summary>
        /// Taken in OnNavigatedTo and handed back in OnNavigatedFrom so the designer's right panel
        /// returns to how it was before this page opened.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;


        public ElledorStripsEditorPage()
        {
            InitializeComponent();

            // In the XAML designer the header is never created and Localize is skipped, so
            // headerControl stays null there.
            if (DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            // Inserted at index 0 so the header comes first among rootGrid's children.
            this.rootGrid.Children.Insert(0, this.headerControl);

            this.Localize();
        }

        /// <summary>
        /// Wraps every existing strip, then selects index 0 only after a 10 ms await, so the
        /// selection runs in a later continuation than the additions; that selection loads the
        /// first strip into the properties panel through StripsSelectionChanged.
        /// </summary>
        private async System.Threading.Tasks.Task BuildAsync()
        {
            foreach (ElledorStrips strips in this.chart.Strips)
            {
                GridViewStripsItem item = new GridViewStripsItem(strips);
                this.constantLinesItems.Add(item);
            }

            await System.Threading.Tasks.Task.Delay(10);

            this.gridViewStrips.SelectedIndex = 0;
        }

        #region ElledorPageBase override

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Chart", "StripsEditorForm", true);

            AutomationProperties.SetName(this.buttonAdd, ElledorLocalization.Get("Chart", "AddStrip", true));
            AutomationProperties.SetName(this.buttonRemove, ElledorLocalization.Get("Chart", "RemoveStrip", true));
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The parameter must be an object array with the designer control at index 0 and the
            // chart at index 1; any other shape makes these casts throw.
            object[] objList = (object[])e.Parameter;

            this.designerControl = (ElledorDesignerControl)objList[0];
            this.chart = (ElledorChart)objList[1];

            #region Hide properties and styles

            // Clears the current selection before the panel state is saved and the designer is
            // locked.
            this.designerControl.PropertiesPanelService.SelectedObject = null;
            #endregion

            #region Save right panel state

            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            #endregion

            #region Lock designer
            this.designerControl.LockDesignerControl();
            #endregion

            // The source is bound before building, so items added later reach the grid through
            // collection change notifications.
            this.cvs1.Source = this.constantLinesItems;

            // The progress ring is shown only while existing strips are loaded; with no strips,
            // nothing is added or selected.
            if (this.chart.Strips.Count > 0)
            {
                var progressRing = new ProgressRing();
                progressRing.Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"];
                progressRing.SetValue(Grid.RowProperty, 1);
                this.rootGrid.Children.Add(progressRing);

                await this.BuildAsync();

                progressRing.IsActive = false;
                this.rootGrid.Children.Remove(progressRing);

                this.gridViewStrips.Visibility = Visibility.Visible;
            }
            // Runs in both branches, so the grid becomes visible whether or not the chart had
            // strips.
            this.gridViewStrips.Visibility = Visibility.Visible;

            #region Show and Init properties panel
            this.designerControl.ShowPropertiesFlowPanel();
            // Subscribed here and removed in OnNavigatedFrom, so the handler fires only while this
            // page is shown.
            this.designerControl.PropertiesPanelService.propertyGrid.ChangeValue += this.PropertyGridChangeValue;
            #endregion
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            #region Hide properties panel
            this.designerControl.PropertiesPanelService.propertyGrid.ChangeValue -= this.PropertyGridChangeValue;
            #endregion

            #region Restore right panel (properties panel and styles panel)
            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            #endregion

            #region Unlock designer
            this.designerControl.UnlockDesignerControl();
            #endregion
        }

        /// <summary>
        /// The flag is not used; blocking disables the app bar, the grid and the back button
        /// together.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottomAppBar.IsEnabled = false;
            this.gridViewStrips.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.gridViewStrips.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }

        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }

        #endregion

        #region Event handlers

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private void PropertyGridChangeValue(object sender, EventArgs e)
        {
            // Raising PropertyChanged for Text makes the grid reread the strip's Text after any
            // change made in the property grid.
            var item = (GridViewStripsItem)this.gridViewStrips.SelectedItem;
            item.InvokePropertyChanged();
        }

        private void StripsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GridViewStripsItem item = this.gridViewStrips.SelectedItem as GridViewStripsItem;
            // A null selection occurs when nothing is selected; the remove button is then hidden
            // and the properties panel is cleared.
            if (item == null)
            {
                this.buttonRemove.Visibility = Visibility.Collapsed;
                this.designerControl.PropertiesPanelService.SelectedObject = null;
            }
            else
            {
                this.buttonRemove.Visibility = Visibility.Visible;
                this.designerControl.PropertiesPanelService.SelectedObject = item.strip;
            }
        }


        private void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            var strips = new ElledorStrips();
            this.chart.Strips.Add(strips);

            this.constantLinesItems.Add(new GridViewStripsItem(strips));

            // Selects the new last item, for example index 3 when there were three strips, which
            // also shows it in the properties panel.
            this.gridViewStrips.SelectedIndex = this.constantLinesItems.Count - 1;
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            GridViewStripsItem item = (GridViewStripsItem)this.gridViewStrips.SelectedItem;

            // The strip is removed from the chart by reference and the wrapper by position; both
            // refer to the same entry only because the two lists are kept in matching order.
            this.chart.Strips.Remove(item.strip);

            this.constantLinesItems.RemoveAt(this.gridViewStrips.SelectedIndex);

            // After a removal the selection moves back to the first item if any remain.
            if (this.constantLinesItems.Count > 0)
                this.gridViewStrips.SelectedIndex = 0;
        }

        #endregion


        #region Classes

        /// <summary>
        /// Wraps a strip for display. Text reads through to the strip each time, but the grid
        /// learns of a change only when InvokePropertyChanged raises the event.
        /// </summary>
        private sealed class GridViewStripsItem : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;


            public readonly ElledorStrips strip;


            /// <summary>
            /// Only "Text" is raised, since it is the single property this wrapper exposes.
            /// </summary>
            public void InvokePropertyChanged()
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Text"));
            }


            public GridViewStripsItem(ElledorStrips strip)
            {
                this.strip = strip;
            }


            public String Text
            {
                get
                {
                    return this.strip.Text;
                }
            }
        }

        #endregion
    }
}
