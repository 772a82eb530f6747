/*
 * Edits a chart's constant lines. On navigation the page receives the designer control and the
 * chart, mirrors the chart's ConstantLines into a collection of wrapper items bound through cvs1,
 * and sends the selected wrapper's line to the designer's property panel. The add and remove
 * buttons change both the chart's list and the wrapper collection so the two stay in the same
 * order. Property grid edits make the selected wrapper report a Text change so the grid view
 * refreshes its label. Leaving the page unhooks that handler, restores the saved right-panel state
 * and unlocks the designer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using System.Threading.Tasks;
using Windows.UI.Xaml.Data;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorConstantLinesEditorPage : ElledorPageBase
    {
        #region  Nested classes
        /// <summary>
        /// Wraps one constant line for the grid view. Text reads straight through to the line, but
        /// the view only re-reads it when InvokePropertyChanged is called.
        /// </summary>
        private sealed class GridViewConstantLinesItem : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public readonly ElledorConstantLines line;

            /// <summary>
            /// Only "Text" is reported, since it is the only property the item exposes.
            /// </summary>
            public void InvokePropertyChanged()
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Text"));
            }

            public string Text
            {
                get
                {
                    return this.line.Text;
                }
            }

            public GridViewConstantLinesItem(ElledorConstantLines line)
            {
                this.line = line;
            }
        }
        #endregion

        #region  Fields
        private readonly ElledorPageHeader headerControl;
        private ElledorDesignerControl designerControl;
        private ElledorChart chart;
        private ElledorDesignerRightPanelState lastDesignerPanelState;
        /// <summary>
        /// Held in the same order as chart.ConstantLines, so a grid view index is also the index of
        /// the matching line.
        /// </summary>
        private readonly ObservableCollection<GridViewConstantLinesItem> constantLinesItems;
        #endregion

        #region  Methods
        public ElledorConstantLinesEditorPage()
        {
            // Created before the design-mode return so the collection exists even when the rest of
            // setup is skipped.
            this.constantLinesItems = new ObservableCollection<GridViewConstantLinesItem>();

            this.InitializeComponent();
            // In design mode the header and localization are skipped, leaving headerControl null.
            if (DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += BackButtonClick;
            ((Grid)this.rootGrid).Children.Insert(0, this.headerControl);

            this.Localize();
        }

        /// <summary>
        /// Adds one wrapper per existing line, then briefly yields to the UI before selecting index
        /// 0. That selection raises GridViewSelectionChanged, which puts the first line into the
        /// property panel.
        /// </summary>
        private async Task BuildAsync()
        {
            foreach (ElledorConstantLines line in this.chart.ConstantLines)
            {
                var item = new GridViewConstantLinesItem(line);
                this.constantLinesItems.Add(item);
            }

            await Task.Delay(10);
            this.gridViewConstantLines.SelectedIndex = 0;
        }

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The parameter must be an object array with the designer control at index 0 and the
            // chart at index 1.
            var pageParameters = (object[])e.Parameter;
            this.designerControl = (ElledorDesignerControl)pageParameters[0];
            this.chart = (ElledorChart)pageParameters[1];

            // The selection is cleared before the panel state is saved; OnNavigatedFrom restores
            // that saved state.
            this.designerControl.PropertiesPanelService.SelectedObject = null;
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();

            // The designer stays locked until OnNavigatedFrom unlocks it.
            this.designerControl.LockDesignerControl();
            
            this.cvs1.Source = this.constantLinesItems;
            // The progress ring, placed in row 1 of the root grid, appears only while existing
            // lines are being loaded.
            if (this.chart.ConstantLines.Count > 0)
            {
                var progressRing = new ProgressRing();
                progressRing.Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"];
                progressRing.SetValue(Grid.RowProperty, 1);
                ((Grid)this.rootGrid).Children.Add(progressRing);

                await this.BuildAsync();

                progressRing.IsActive = false;
                ((Grid)this.rootGrid).Children.Remove(progressRing);
                this.gridViewConstantLines.Visibility = Visibility.Visible;
            }
            // Set outside the branch as well, so a chart with no lines still shows the empty grid
            // view.
            this.gridViewConstantLines.Visibility = Visibility.Visible;

            this.designerControl.ShowPropertiesFlowPanel();
            // Unsubscribed in OnNavigatedFrom so that edits made from other pages do not reach
            // this page.
            this.designerControl.PropertiesPanelService.propertyGrid.ChangeValue += PropertyGridChangeValue;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.designerControl.PropertiesPanelService.propertyGrid.ChangeValue -= PropertyGridChangeValue;
            this.designerControl.LoadRightPanelState(lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Chart", "ConstantLinesEditorForm", true);

            AutomationProperties.SetName(this.buttonAdd, ElledorLocalization.Get("Chart", "AddConstantLine", true));
            AutomationProperties.SetName(this.buttonRemove, ElledorLocalization.Get("Chart", "RemoveConstantLine", true));
        }

        /// <summary>
        /// useDictionaryPanel is not used here; the app bar, the list and the back button are all
        /// disabled.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottomAppBar.IsEnabled = false;
            this.gridViewConstantLines.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.gridViewConstantLines.IsEnabled = true;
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
            // Raises the change on the selected wrapper so its label picks up the edited Text.
            var item = (GridViewConstantLinesItem)this.gridViewConstantLines.SelectedItem;
            item.InvokePropertyChanged();
        }

        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = this.gridViewConstantLines.SelectedItem as GridViewConstantLinesItem;
            // The selection is null after the list empties. Hiding the remove button then keeps
            // remove from running without a selection.
            if (item == null)
            {
                this.buttonRemove.Visibility = Visibility.Collapsed;
                this.designerControl.PropertiesPanelService.SelectedObject = null;
            }
            else
            {
                this.buttonRemove.Visibility = Visibility.Visible;
                this.designerControl.PropertiesPanelService.SelectedObject = item.line;
            }
        }
        
        private void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            var line = new ElledorConstantLines();
            this.chart.ConstantLines.Add(line);

            this.constantLinesItems.Add(new GridViewConstantLinesItem(line));
            // Selects the new item. For example, with 3 items the count becomes 4 and index 3 is
            // selected, which shows the new line in the property panel.
            this.gridViewConstantLines.SelectedIndex = this.constantLinesItems.Count - 1;
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            var item = (GridViewConstantLinesItem)this.gridViewConstantLines.SelectedItem;
            this.chart.ConstantLines.Remove(item.line);

            // The selected index points at the matching wrapper because both lists share one
            // order. Removing index 2 of 4 leaves 3 items, and the selection then returns to index
            // 0.
            this.constantLinesItems.RemoveAt(this.gridViewConstantLines.SelectedIndex);
            // After the last line is removed nothing is selected, so the selection handler hides
            // the remove button and clears the property panel.
            if (this.constantLinesItems.Count > 0)
                this.gridViewConstantLines.SelectedIndex = 0;
        }
        #endregion
    }
}
