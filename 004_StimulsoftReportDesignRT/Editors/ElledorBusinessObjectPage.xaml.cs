/*
 * Edits a band component's business object, sort and filters in a three-tab page. On navigation it
 * takes the designer control, the component and an optional completion callback from the parameter
 * array, then saves and locks the designer's right panel; leaving the page restores and unlocks
 * it. Each tab loads a child page into rootFrame and passes this page along with the designer
 * control and the component. OK asks the visible child to save its state, writes each non-null
 * slot of states back to the component, fires the callback and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.HelpOnline;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Report.Design.RT.Editors.BusinessObject;
using Stimulsoft.Report.Design.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.Editors
{
    internal sealed partial class ElledorBusinessObjectPage : ElledorPageBase, IElledorBandEditorPage
    {
        #region Properties
        /// <summary>
        /// Set from the component's BusinessObject in OnNavigatedTo.
        /// </summary>
        private object currentDataSourceOrBusinessObject;

        public object CurrentDataSourceOrBusinessObject
        {
            get
            {
                return this.currentDataSourceOrBusinessObject;
            }
            set
            {
                this.currentDataSourceOrBusinessObject = value;
            }
        }
        #endregion       

        public ElledorBusinessObjectPage()
        {
            // ButtonOkClick reads three slots: 0 for the business object tab, 1 for the sort rows
            // and 2 for the filter helper. A slot left null means that tab's settings are not
            // written to the component.
            this.states = new object[3];

            this.InitializeComponent();

            // In the XAML designer the constructor stops here, so no header is created and
            // headerControl stays null.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            // Index 0 places the header ahead of the grid's other children.
            this.rootGrid.Children.Insert(0, this.headerControl);
        }        

        #region Fields
        internal readonly ElledorPageHeader headerControl;

        internal object[] states;

        private ElledorDesignerControl designerControl;

        private ElledorComponent component;

        private Stimulsoft.Report.Design.RT.PropertyGrid.IElledorEditingCompleteSupportProperty editingCompleteMethod;

        private ElledorDesignerRightPanelState lastDesignerPanelState;
        #endregion                   

        protected override void Localize()
        {
            // OnNavigatedTo calls this each time the page opens, so texts follow the current
            // localization.
            this.headerControl.Title = ElledorLocalization.Get("FormBand", "title", true);
            this.pageBusinessObject.Content = ElledorLocalization.Get("PropertyMain", "BusinessObject", true);
            this.pageSort.Content = ElledorLocalization.Get("PropertyMain", "Sort", true);
            this.pageFilters.Content = ElledorLocalization.Get("PropertyMain", "Filters", true);
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help", true));
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // At least two elements are read, the designer control and the component; a third is
            // optional. If Parameter is not an object array, the cast throws.
            var parameters = (object[])e.Parameter;
            this.designerControl = (ElledorDesignerControl)parameters[0];
            this.component = (ElledorComponent)parameters[1];
            // The panel state is captured before locking so that OnNavigatedFrom can restore it
            // exactly.
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();
            
            if (parameters.Length > 2)
                this.editingCompleteMethod = (IElledorEditingCompleteSupportProperty)parameters[2];

            // The component must implement IElledorBusinessObject, or this cast throws.
            this.currentDataSourceOrBusinessObject = ((IElledorBusinessObject)this.component).BusinessObject;

            this.Localize();
            // Localize runs first, so the tab labels are set before the business object tab is
            // checked as the opening tab.
            this.pageBusinessObject.IsChecked = true;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Reverses OnNavigatedTo: the saved panel state is restored and then the designer is
            // unlocked.
            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        protected override void BlockPage(bool useDictionaryPanel)
        {
            // Disables the app bar, the tabs, the child frame and the back button; UnblockPage
            // re-enables exactly the same set.
            this.bottomAppBar.IsEnabled = false;
            this.pageBusinessObject.IsEnabled = false;
            this.pageSort.IsEnabled = false;
            this.pageFilters.IsEnabled = false;
            this.rootFrame.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;            
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.pageBusinessObject.IsEnabled = true;
            this.pageSort.IsEnabled = true;
            this.pageFilters.IsEnabled = true;
            this.rootFrame.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }
       
        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_creating_lists_data_source_of_data_band.htm");
        }

        /// <summary>
        /// Calls SaveState on the child page in rootFrame before reading states, so edits on the
        /// visible tab are included. The frame's content must implement IElledorEditorPage.
        /// </summary>
        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            ((IElledorEditorPage)this.rootFrame.Content).SaveState();

            var state1 = this.states[0];
            if (state1 != null)
            {
                var state = (object[])state1;
                var component = (IElledorBusinessObject)this.component;
                // state[2] holds the chosen business object; when it is null, the guid is cleared
                // to an empty string.
                component.BusinessObjectGuid = state[2] != null ? ((ElledorBusinessObject)state[2]).Guid : string.Empty;
            }

            var state2 = states[1];
            if (state2 != null)
            {
                var state = (List<ElledorSortPage.SaveItemHelper>)state2;
                var sort = new List<string>();

                // Rows whose expression equals the NoSort placeholder are skipped. Each other row
                // expands through GetSort, with order index 0 passed as true. For example, rows
                // [NoSort, "Name" at index 1] yield only Name's entries.
                string noSort = ElledorSortPage.NoSort();
                foreach (var item in state)
                {
                    if (item.TextBoxExpressionText != noSort)
                    {
                        sort.AddRange(ElledorBandPage.GetSort(this.component, item.TextBoxExpressionText, item.ComboBoxOrderSelectedIndex == 0));
                    }
                }

                var component = (IElledorSort)this.component;
                // The whole Sort array is replaced, so a list of only NoSort rows clears sorting.
                component.Sort = sort.ToArray();
            }

            var state3 = states[2];
            if (state3 != null)
            {
                var state = (ElledorBandPage.SaveHelper)state3;
                var component = (IElledorFilter)this.component;                
                // Only true selects And; false or null selects Or. A null FilterOn becomes false.
                component.FilterMode = state.RadioButtonAndIsChecked == true ? ElledorFilterMode.And : ElledorFilterMode.Or;
                ElledorBandPage.FillFilters(component.Filters, state.Items);
                component.FilterOn = state.CheckBoxFilterOnIsChecked.GetValueOrDefault();
                                                
            }
            // The callback runs after every field has been written and before navigating back.
            if (this.editingCompleteMethod != null)
                this.editingCompleteMethod.EditingComplete();

            this.GoBack();               
        }

        /// <summary>
        /// Leaves without writing any state to the component.
        /// </summary>
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
                        
        }

        private void PagesChecked(object sender, RoutedEventArgs e)
        {
            // Every child page receives this page, the designer control and the component, in that
            // order.
            var parameters = new object[] { this, this.designerControl, this.component};

            // The sender is compared by reference; any other sender leaves the frame unchanged.
            if (sender == this.pageBusinessObject)
            {
                this.rootFrame.Navigate(typeof(ElledorBOPage), parameters);
                return;
            }
            if (sender == this.pageSort)
            {
                this.rootFrame.Navigate(typeof(ElledorSortPage), parameters);
                return;
            }
            if (sender == this.pageFilters)
            {
                this.rootFrame.Navigate(typeof(ElledorFiltersPage), parameters);
                return;
            }
        }
    }    
}
