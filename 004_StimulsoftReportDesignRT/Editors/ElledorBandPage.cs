/*
 * Hosts a band editor with five tabs (data source, relation, master component, sort and filters)
 * that each show a child page in an inner frame, and writes the collected settings back onto a
 * report component. Navigation supplies the designer and component; while the page is shown the
 * designer's right panel state is saved and the designer is locked, and both are restored on
 * leaving. The child pages receive this page and keep their state in the five slots of states, one
 * per tab. On OK the state is read slot by slot, converted with GetSort and FillFilters, and
 * assigned to the component's interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT.Editors.DataBand;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Design.RT.Editors
{
    internal sealed partial class ElledorBandPage : ElledorPageBase, IElledorBandEditorPage
    {
        #region IElledorBandEditorPage
        /// <summary>
        /// Plain storage exposed through IElledorBandEditorPage; this class never reads or writes
        /// it itself.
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

        #region Variables
        internal readonly ElledorPageHeader headerControl;
        /// <summary>
        /// One slot per tab, in the order data source, relation, master component, sort, filters; a
        /// null slot means that tab has no saved state and the matching component property is left
        /// unchanged on OK.
        /// </summary>
        internal object[] states;
        
        ElledorDesignerControl designerControl;
        ElledorComponent component;
        IElledorEditingCompleteSupportProperty editingCompleteMethod;
        /// <summary>
        /// Index into panelPages.Children of the tab to open first; -1 means none was given, so the
        /// data source tab is used.
        /// </summary>
        int pageIndex;
        /// <summary>
        /// Captured on arrival and handed back to the designer on departure so the right panel
        /// returns to how it was.
        /// </summary>
        ElledorDesignerRightPanelState lastDesignerPanelState;
        #endregion

        /// <summary>
        /// The array is created before the design-mode check; the header is not, so headerControl
        /// stays null in the designer surface.
        /// </summary>
        public ElledorBandPage()
        {
            this.states = new object[5];
            this.pageIndex = -1;

            this.InitializeComponent();

            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            headerControl.BackButton.Click += BackButtonClick;
            // Inserted at index 0 so the header becomes the first child of rootGrid.
            rootGrid.Children.Insert(0, this.headerControl);
        }

        #region Methods.override
        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("FormBand", "title");

            this.pageDataSource.Content = ElledorLocalization.Get("PropertyMain", "DataSource");
            this.pageDataRelation.Content = ElledorLocalization.Get("PropertyMain", "Relation");
            this.pageMasterComponent.Content = ElledorLocalization.Get("PropertyMain", "MasterComponent");
            this.pageSort.Content = ElledorLocalization.Get("PropertyMain", "Sort");
            this.pageFilters.Content = ElledorLocalization.Get("PropertyMain", "Filters");

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
        }

        /// <summary>
        /// The navigation parameter is an object array: [0] designer control, [1] component,
        /// optional [2] editing-complete callback, optional [3] start tab index.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            object[] states = (object[])e.Parameter;
            this.designerControl = (ElledorDesignerControl)states[0];
            this.component = (ElledorComponent)states[1];

            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            // Paired with UnlockDesignerControl and LoadRightPanelState in OnNavigatedFrom.
            this.designerControl.LockDesignerControl();

            if (states.Length > 2)
            {
                this.editingCompleteMethod = (IElledorEditingCompleteSupportProperty)states[2];
                // Index 3 is read only when index 2 is present, so a start tab needs a callback
                // slot, which may hold null.
                if (states.Length > 3) this.pageIndex = (int)states[3];
            }

            this.Localize();

            // Checking one of the tab radio buttons chooses which child page is shown first.
            if (this.pageIndex != -1)
            {
                ((RibbonTabControlRadioButton)this.panelPages.Children[this.pageIndex]).IsChecked = true;
            }
            else
            {
                this.pageDataSource.IsChecked = true;
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables every interactive part of the page, including the back button, so nothing can
        /// navigate away while blocked; UnblockPage re-enables exactly the same set.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottonAppBar.IsEnabled = false;
            this.rootFrame.IsEnabled = false;
            this.pageDataSource.IsEnabled = false;
            this.pageDataRelation.IsEnabled = false;
            this.pageMasterComponent.IsEnabled = false;
            this.pageSort.IsEnabled = false;
            this.pageFilters.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottonAppBar.IsEnabled = true;
            this.rootFrame.IsEnabled = true;
            this.pageDataSource.IsEnabled = true;
            this.pageDataRelation.IsEnabled = true;
            this.pageMasterComponent.IsEnabled = true;
            this.pageSort.IsEnabled = true;
            this.pageFilters.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }

        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }
        #endregion

        #region Methods.Static
        /// <summary>
        /// Replaces the collection's contents: it is cleared first, then one ElledorFilter is added
        /// per saved row, in row order.
        /// </summary>
        internal static void FillFilters(
            ElledorFiltersCollection filters, 
            IEnumerable<SaveItemHelper> items)
        {
            filters.Clear();

            foreach (SaveItemHelper shelp in items)
            {
                ElledorFilterItem itemType;
                string itemValue1 = shelp.TbValue1Text;
                string itemValue2 = shelp.TbValue2Text;
                // When the boolean combo is visible, its selection replaces the typed text: index
                // 0 gives "true", anything else "false".
                if (shelp.ComboBoxBooleanVisibility == Windows.UI.Xaml.Visibility.Visible)
                {
                    itemValue1 = shelp.ComboBoxBooleanSelectedIndex == 0 ? "true" : "false";
                }
                // Expression text is stored wrapped in braces, e.g. "Total > 5" becomes "{Total >
                // 5}".
                string itemExtExpression = "{" + shelp.TbExpressionText + "}";

                #region ItemType
                // Item combo index 0 builds a value filter with no expression, 1 an expression
                // filter, and any other index a value filter that keeps the braced expression.
                if (shelp.ComboBoxItemSelectedIndex == 0)
                {
                    itemType = ElledorFilterItem.Value;
                    itemExtExpression = string.Empty;
                }
                else if (shelp.ComboBoxItemSelectedIndex == 1)
                {
                    itemType = ElledorFilterItem.Expression;
                    itemValue1 = itemValue2 = string.Empty;
                }
                else
                {
                    itemType = ElledorFilterItem.Value;
                }
                #endregion
                #region FilterCondition
                ElledorFilterCondition itemCondition = ElledorFilterHelper.ConvertStringToCondition(shelp.ComboBoxConditionSelectedIndex);

                // Only condition indices 2 and 3 keep a second value at this step.
                if (!(
                    shelp.ComboBoxConditionSelectedIndex == 2 ||
                    shelp.ComboBoxConditionSelectedIndex == 3))
                {
                    itemValue2 = string.Empty;
                }
                #endregion

                ElledorFilterDataType itemType2 = ElledorFilterHelper.ConvertStringToDataType(shelp.ComboBoxDataTypeSelectedIndex);

                #region value1&&value2
                // The values passed to the filter are taken from this block: date pickers for
                // DateTime, otherwise the text boxes with the boolean-combo override applied to
                // the first value.
                if (itemType2 == ElledorFilterDataType.DateTime)
                {
                    itemValue1 = shelp.DtpValue1Text;
                    itemValue2 = shelp.DtpValue2Text;
                }
                else
                {
                    itemValue1 = shelp.TbValue1Text;
                    if (shelp.ComboBoxBooleanVisibility == Windows.UI.Xaml.Visibility.Visible)
                    {
                        itemValue1 = shelp.ComboBoxBooleanSelectedIndex == 0 ? "true" : "false";
                    }
                    itemValue2 = shelp.TbValue2Text;
                }
                #endregion

                filters.Add(
                    new ElledorFilter(
                        itemType,
                        shelp.TextBoxColumnRunText == ElledorFiltersPage.NoFilter() ? string.Empty : shelp.TextBoxColumnRunText,
                        itemCondition,
                        itemValue1,
                        itemValue2,
                        itemType2,
                        itemExtExpression));
            }
        }

        /// <summary>
        /// Returns a direction token followed by the column parts. For example, ascend true with
        /// "{Total}" yields ["ASC", "{Total}"]; with "Orders.Customer.Name" yields ["ASC",
        /// "Orders", "Customer", "Name"] after alias replacement.
        /// </summary>
        internal static string[] GetSort(ElledorComponent component, string str, bool ascend)
        {
            List<string> sort = new List<string>();
            sort.Add(ascend ? "ASC" : "DESC");

            // A braced string is treated as a whole expression and added as one element, without
            // splitting on dots.
            if (str.StartsWith("{", StringComparison.Ordinal) &&
               str.EndsWith("}", StringComparison.Ordinal))
            {
                sort.Add(str);
            }
            else
            {
                string[] parsedSortColumn = str.Split(new[] { '.' });
                // Outside the braced case the component must implement IElledorDataSource, or this
                // cast throws.
                ElledorDataSource currentSource = ((IElledorDataSource)component).DataSource;
                if (parsedSortColumn.Length >= 2 && currentSource != null)
                {
                    // Every segment but the last is a relation step; the last one is the column
                    // name and is never looked up.
                    for (int index = 0; index < parsedSortColumn.Length - 1; index++)
                    {
                        #region FindAlias
                        ElledorDataRelationsCollection relations = currentSource.GetParentRelations();
                        foreach (ElledorDataRelation relation in relations)
                        {
                            // A matching alias is replaced by the relation's NameInSource and the
                            // walk moves to the parent source; if no alias matches, the segment is
                            // kept as written and the current source does not change.
                            if (relation.Alias == parsedSortColumn[index])
                            {
                                parsedSortColumn[index] = relation.NameInSource;
                                currentSource = relation.ParentSource;
                                break;
                            }
                        }
                        #endregion
                    }
                }
                sort.AddRange(parsedSortColumn);
            }

            return sort.ToArray();
        }
        #endregion

        #region EventHandler
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_creating_lists_data_source_of_data_band.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        /// <summary>
        /// The visible child page saves its state first, so the states slots reflect its latest
        /// edits, and an undo point is recorded before the component is modified.
        /// </summary>
        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            ((IElledorEditorPage)this.rootFrame.Content).SaveState();
            await this.designerControl.UndoRedoSaveAsync(true);

            ElledorDataBand dataBand = this.component as ElledorDataBand;

            #region DataSource
            if (this.states[0] != null)
            {
                object[] data = (object[])this.states[0];
                IElledorDataSource dataSource = (IElledorDataSource)this.component;
                dataSource.DataSourceName = data[0] != null ? (string)data[0] : string.Empty;

                // Slot 4 of the data source state holds a count; on a data band a positive count
                // clears the data source name and sets CountData instead, e.g. 10 gives an empty
                // name and CountData 10.
                int countData = (int)data[4];
                if (dataBand != null && countData > 0)
                {
                    dataSource.DataSourceName = string.Empty;
                    dataBand.CountData = countData;
                }
            }
            #endregion
            #region Relation
            if (this.states[1] != null)
            {
                object[] data = (object[])this.states[1];
                IElledorDataRelation dataRelation = (IElledorDataRelation)this.component;
                // A non-string entry becomes null through the as cast.
                dataRelation.DataRelationName = (data[0] as string);
            }
            #endregion
            #region MasterComponent
            if (this.states[2] != null)
            {
                object[] data = (object[])this.states[2];
                IElledorMasterComponent masterComponent = (IElledorMasterComponent)this.component;
                masterComponent.MasterComponent = (data[1] as ElledorComponent);
            }
            #endregion
            #region Sort
            // Each non-placeholder row contributes its own direction plus column parts, so Sort is
            // one flat array, e.g. ["ASC", "Name", "DESC", "{Total}"]. Order combo index 0 means
            // ascending.
            if (this.states[3] != null)
            {
                List<ElledorSortPage.SaveItemHelper> items = (List<ElledorSortPage.SaveItemHelper>)this.states[3];
                List<string> sort = new List<string>();
                string NoSort = ElledorSortPage.NoSort();

                foreach (ElledorSortPage.SaveItemHelper shelp in items)
                {
                    if (shelp.TextBoxExpressionText != NoSort)
                        sort.AddRange(ElledorBandPage.GetSort(this.component,
                            shelp.TextBoxExpressionText, shelp.ComboBoxOrderSelectedIndex == 0));
                }

                IElledorSort dataFilter = (IElledorSort)this.component;
                dataFilter.Sort = sort.ToArray();
            }
            #endregion
            #region Filters
            if (this.states[4] != null)
            {
                SaveHelper helper = (SaveHelper)this.states[4];
                
                IElledorFilter dataFilter = (IElledorFilter)this.component;
                // A null radio state counts as false and selects Or; a null filter-on state
                // likewise turns filtering off.
                dataFilter.FilterMode = helper.RadioButtonAndIsChecked.GetValueOrDefault() ? ElledorFilterMode.And : ElledorFilterMode.Or;
                ElledorBandPage.FillFilters(dataFilter.Filters, helper.Items);
                dataFilter.FilterOn = helper.CheckBoxFilterOnIsChecked.GetValueOrDefault();
            }
            #endregion
            
            // The callback runs after all properties are written and before leaving the page.
            if (this.editingCompleteMethod != null) this.editingCompleteMethod.EditingComplete();
            this.GoBack();
        }

        private void PagesChecked(object sender, RoutedEventArgs e)
        {
            // Each child page receives this page, the designer control and the component, in that
            // order.
            object[] states = new object[] { this, this.designerControl, this.component };

            if (sender == this.pageDataSource) this.rootFrame.Navigate(typeof(ElledorDataSourcePage), states);
            else if (sender == this.pageDataRelation) this.rootFrame.Navigate(typeof(ElledorDataRelationPage), states);
            else if (sender == this.pageMasterComponent) this.rootFrame.Navigate(typeof(ElledorMasterComponentPage), states);
            else if (sender == this.pageSort) this.rootFrame.Navigate(typeof(ElledorSortPage), states);
            else if (sender == this.pageFilters) this.rootFrame.Navigate(typeof(ElledorFiltersPage), states);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Snapshot of the filter tab's controls, kept in states slot 4 and read back on OK.
        /// </summary>
        internal struct SaveHelper
        {
            public bool? RadioButtonAndIsChecked;
            public bool? RadioButtonOrIsChecked;
            public bool? CheckBoxFilterOnIsChecked;
            public List<SaveItemHelper> Items;
        }

        /// <summary>
        /// Snapshot of one filter row's controls; the selected indices are mapped by
        /// ElledorFilterHelper to condition and data type, and the texts become the filter's
        /// column, values and expression.
        /// </summary>
        internal struct SaveItemHelper
        {
            public Visibility ComboBoxBooleanVisibility;
            public int ComboBoxItemSelectedIndex;
            public int ComboBoxDataTypeSelectedIndex;
            public int ComboBoxConditionSelectedIndex;
            public int ComboBoxBooleanSelectedIndex;
            public string TextBoxColumnRunText;
            public string DtpValue1Text;
            public string DtpValue2Text;
            public string TbExpressionText;
            public string TbValue1Text;
            public string TbValue2Text;
        }
        #endregion
    }
}
