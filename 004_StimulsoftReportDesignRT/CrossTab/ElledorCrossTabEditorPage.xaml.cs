/*
 * Lets the user edit a cross-tab on its own page. On arrival the page receives the designer
 * control and a cross-tab, clones the cross-tab, and fills three observable lists (rows, columns,
 * summaries) from the clone's components. Dropping dictionary columns onto those lists, reordering
 * or removing entries, changing the source or flipping the summary direction each edits the lists
 * and then calls UpdateCrossTab. UpdateCrossTab renames components, creates missing totals,
 * summary headers and titles, removes every component it did not keep, lays out each cell and
 * repaints the preview. The designer's right panel is saved and the designer locked on arrival,
 * and both are restored on leaving. Only the OK button copies the clone's components, summary
 * direction, style index and source binding back onto the original cross-tab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Data;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using System.Threading.Tasks;
using Stimulsoft.Base;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.CrossTab;
using Stimulsoft.Report.CrossTab.Core;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Events;
using Stimulsoft.Report.Design.RT.Dictionary;
using Windows.ApplicationModel.DataTransfer;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Design.RT.CrossTab
{
    internal sealed partial class ElledorCrossTabEditorPage : ElledorPageBase
    {
        /// <summary>
        /// Page header built in code and inserted as the first child of the root grid; its back
        /// button leaves the page without copying anything onto the original cross-tab.
        /// </summary>
        internal readonly ElledorPageHeader headerControl;

        /// <summary>
        /// Designer that opened this page, taken from the navigation parameter; its dictionary and
        /// properties panel services drive the side panels, and it performs the navigation back.
        /// </summary>
        private ElledorDesignerControl designerControl;
        /// <summary>
        /// Cross-tab being edited. Nothing on it changes until ButtonOkClick copies the working
        /// clone's state onto it.
        /// </summary>
        private ElledorCrossTab crossTab;

        /// <summary>
        /// Entry of the source list: the displayed text plus the bound data source or business
        /// object, or null for the "not assigned" entry.
        /// </summary>
        private class ElledorDictCrossTabElement
        {
            public readonly string text;
            public object DataSource;

            public ElledorDictCrossTabElement(string text, object dataSource)
            {
                this.text = text;
                this.DataSource = dataSource;
            }
            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// Wraps a row, column or summary component so it can sit in one of the three lists; the
        /// list shows the component's alias.
        /// </summary>
        private class CrossTabElement
        {
            public ElledorComponent Comp;

            public override string ToString()
            {
                return Comp.Alias;
            }

            public CrossTabElement(ElledorComponent comp)
            {
                this.Comp = comp;
            }
        }

        /// <summary>
        /// Items of the source list. Index 0 is always the "not assigned" entry. Index 1, when
        /// present, holds the chosen data source or business object.
        /// </summary>
        private ObservableCollection<ElledorDictCrossTabElement> dataDataSource;
        /// <summary>
        /// Lists bound to the row, column and summary list views. Their order sets the component
        /// names and the component order in UpdateCrossTab.
        /// </summary>
        private ObservableCollection<CrossTabElement> rowsSource;
        private ObservableCollection<CrossTabElement> columnsSource;
        private ObservableCollection<CrossTabElement> summarySource;

        /// <summary>
        /// Set while BuildAsync assigns the first selection, so the selection handler refreshes the
        /// dictionary but leaves the three lists alone.
        /// </summary>
        private bool LockDataSource = false;
        /// <summary>
        /// Working clone of crossTab, moved to 0,0. All edits and the preview grid use this object.
        /// </summary>
        private ElledorCrossTab selectedCrossTab;
        /// <summary>
        /// Right panel state saved when the page opens and restored when it is left.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;

        /// <summary>
        /// Totals created by this page, keyed by the GUID of the row or column that owns them. A
        /// header whose total is still missing on a later update gets the same object back instead
        /// of a new one.
        /// </summary>
        private ElledorHashtable CreatedTotals = new ElledorHashtable();
        /// <summary>
        /// Totals of the current rows and columns in list order, cleared at the start of each
        /// UpdateCrossTab and used to number their names.
        /// </summary>
        private List<ElledorComponent> rowTotals = new List<ElledorComponent>();
        private List<ElledorComponent> colTotals = new List<ElledorComponent>();
        
        /// <summary>
        /// Summary header components, kept across updates so existing headers are reused. There is
        /// one per summary when there are two or more summaries, and none otherwise.
        /// </summary>
        private List<ElledorComponent> sumHeaders = new List<ElledorComponent>();
        
        /// <summary>
        /// Builds the XAML tree and, outside the XAML designer, creates the page header and puts it
        /// at the top of the root grid.
        /// </summary>
        public ElledorCrossTabEditorPage()
        {
            this.InitializeComponent();

            #region DesignMode
            // In the XAML designer the header is not created, so headerControl stays null there.
            if (DesignMode.DesignModeEnabled) return;
            #endregion

            //create header for page
            headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += BackButtonClick;
            this.rootGrid.Children.Insert(0, headerControl);
        }

        /// <summary>
        /// Data source and business object are exclusive. Setting either property clears the other.
        /// Setting the value already held does nothing and clears nothing.
        /// </summary>
        ElledorDataSource selectedDataSource;
        ElledorBusinessObject selectedBusinessObject; 
        public ElledorDataSource SelectedDataSource
        {
            set
            {
                if (selectedDataSource == value) return;

                selectedDataSource = value;
                this.selectedBusinessObject = null;//cleared
            }
        }

        public ElledorBusinessObject SelectedBusinessObject
        {
            set
            {
                if (selectedBusinessObject == value) return;

                selectedBusinessObject = value;
                this.selectedDataSource = null;//cleared
            }
        }

        /// <summary>
        /// Fills the header title, the accessible names of the icon buttons and the captions above
        /// the four lists from localized strings.
        /// </summary>
        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("FormCrossTabDesigner", "title");

            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.toolButtonSummaryDirection, ElledorLocalization.Get("PropertyMain", "Direction"));
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));

            this.infoColumns.Text = ElledorLocalization.Get("FormCrossTabDesigner", "Columns");
            this.infoSummary.Text = ElledorLocalization.Get("FormCrossTabDesigner", "Summary");
            this.infoRows.Text = ElledorLocalization.Get("FormCrossTabDesigner", "Rows");
            this.infoDataSource.Text = ElledorLocalization.Get("FormCrossTabDesigner", "DataSource");
        }

        /// <summary>
        /// Expects e.Parameter to be an object array with the designer control at index 0 and the
        /// cross-tab at index 1. The right panel state is saved before the designer is locked and
        /// switched to its dictionary and properties panels, so OnNavigatedFrom can put it back.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var parameter = (object[])e.Parameter;

            this.designerControl = (ElledorDesignerControl)parameter[0];
            this.crossTab = (ElledorCrossTab)parameter[1];
            
            this.Localize();

            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();
            this.designerControl.ShowDictionaryAndPropertiesPanel(1);

            //await build
            await this.BuildAsync();
            //show all content
            this.scrollViewer.Visibility = Visibility.Visible;
            // Content stays hidden until BuildAsync completes; then the ring is stopped and taken
            // out of the grid.
            this.ringProgress.IsActive = false;
            this.rootGrid.Children.Remove(this.ringProgress);
        }

        /// <summary>
        /// Restores the right panel saved on arrival and unlocks the designer whenever the page is
        /// left, after OK or back alike.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            this.designerControl.LoadRightPanelState(lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables the app bar, the editor content and the back button; the useDictionaryPanel
        /// flag is not read here.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottonAppBar.IsEnabled = false;
            this.scrollViewer.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        /// <summary>
        /// Reverses BlockPage by enabling the same three controls.
        /// </summary>
        protected override void UnblockPage()
        {
            this.bottonAppBar.IsEnabled = true; 
            this.scrollViewer.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }

        /// <summary>
        /// Navigation is handed to the designer control.
        /// </summary>
        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }

        /// <summary>
        /// Creates the working clone and fills the lists and the preview from it. The source list's
        /// selection is set under LockDataSource, so the selection handler, if it fires, only
        /// rebuilds the dictionary and does not wipe lists that are filled afterwards. The short
        /// delay at the end makes the method yield before OnNavigatedTo reveals the content.
        /// </summary>
        private async Task BuildAsync()
        {
            this.columnsSource = new ObservableCollection<CrossTabElement>();
            this.rowsSource = new ObservableCollection<CrossTabElement>();
            this.summarySource = new ObservableCollection<CrossTabElement>();

            //register selection event
            this.listViewDataSource.SelectionChanged += ListViewDataSourceSelectionChanged;

            //bottom grid
            this.selectedCrossTab = (ElledorCrossTab)this.crossTab.Clone();
            // The clone is placed at the origin so the layout and the preview panel work from 0,0.
            this.selectedCrossTab.Left = 0;
            this.selectedCrossTab.Top = 0;

            // If the cross-tab has a business object, the second setter replaces the data source
            // with it. If the business object is null, the second setter returns early and the
            // data source stays.
            this.SelectedDataSource = this.crossTab.DataSource;
            this.SelectedBusinessObject = this.crossTab.BusinessObject;

            // The preview panel draws the clone and is given the designer control.
            this.pnCrossGrid.SelectedCrossTab = this.selectedCrossTab;
            this.pnCrossGrid.designerControl = this.designerControl;

            // Caption of the "not assigned" entry: the localized text in square brackets.
            string NAT = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";

            this.dataDataSource = new ObservableCollection<ElledorDictCrossTabElement>();
            this.dataDataSource.Add(new ElledorDictCrossTabElement(NAT, null));

            // Index to select: 0 for "not assigned", 1 when a data source or business object was
            // found.
            int selectedDS = 0;
            // Index 1 holds whichever of the two is set. Only the data source branch switches the
            // dictionary to the single-source view at this point.
            if (selectedDataSource != null)//found and have info about columns
            {
                selectedDS = 1;
                this.dataDataSource.Add(new ElledorDictCrossTabElement(selectedDataSource.ToString(), selectedDataSource));
                //apply datasource
                this.ShowDictionaryForOneDataSource();
            }
            else if (selectedBusinessObject != null)//found and have info about columns
            {
                selectedDS = 1;
                this.dataDataSource.Add(new ElledorDictCrossTabElement(selectedBusinessObject.ToString(), selectedBusinessObject));
            }


            this.LockDataSource = true;
            this.cvsDataSource.Source = this.dataDataSource;
            // Selecting index 0 makes the handler clear BusinessObjectGuid on the clone and list
            // sources without columns. Selecting 1 makes it show the single source.
            this.listViewDataSource.SelectedIndex = selectedDS;
            this.LockDataSource = false;

            //filling columns
            foreach (var item in this.selectedCrossTab.Components)
            {
                // Rows, columns and summaries go to their lists in the clone's component order.
                // Summary headers are collected separately so UpdateCrossTab can reuse or trim
                // them.
                if (item is ElledorCrossSummary || item is ElledorCrossColumn || item is ElledorCrossRow)
                {
                    var element = new CrossTabElement(item);
                    if (item is ElledorCrossSummary)
                    {
                        this.summarySource.Add(element);
                    }
                    else if (item is ElledorCrossColumn)
                    {
                        this.columnsSource.Add(element);
                    }
                    else
                    {
                        this.rowsSource.Add(element);
                    }
                }

                if (item is ElledorCrossSummaryHeader)
                {
                    this.sumHeaders.Add(item);
                }
            }

            // Binding the collection view sources makes the list views show the three lists.
            this.cvsColumns.Source = this.columnsSource;
            this.cvsRows.Source = this.rowsSource;
            this.cvsSummary.Source = this.summarySource;

            //calculate
            this.UpdateCrossTab();

            this.InvalidateCrossTab();

            // The 50 ms delay makes the method yield before OnNavigatedTo shows the content.
            await Task.Delay(50);
        }

        /// <summary>
        /// Used when no source is chosen. The dictionary lists data sources and business objects
        /// without their columns, so a business object can be dropped onto the source list.
        /// </summary>
        private void ShowDictionaryForSources()
        {
            this.designerControl.DictionaryPanelService.BuildType = ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjectsWithoutDataColumns;
            this.designerControl.DictionaryPanelService.BuildRootDictionary();
        }

        /// <summary>
        /// Switches the dictionary to the single-source view. For a business object, the undo stack
        /// is seeded with a null entry and the object's element, then the object is built;
        /// ListViewColumnsDrop later reads that stack to build column paths. For a data source,
        /// only the build type changes and the stack stays empty.
        /// </summary>
        private void ShowDictionaryForOneDataSource()
        {
            this.designerControl.DictionaryPanelService.BuildType = ElledorDictionaryPanelService.DictBuildType.OneDataSourceAndBusinessObject;
            this.designerControl.DictionaryPanelService.UndoElements.Clear();

            if (this.selectedBusinessObject != null)
            {
                this.designerControl.DictionaryPanelService.UndoElements.Add(null);
                this.designerControl.DictionaryPanelService.UndoElements.Add(new ElledorBusinessObjectElement(designerControl.DictionaryPanelService, this.selectedBusinessObject));
                this.designerControl.DictionaryPanelService.BuildBusinessObject(this.selectedBusinessObject);
            }
        }

        /// <summary>
        /// Returns the cached total for this row GUID, or creates one styled like the other fields;
        /// the result is stored back under the same key.
        /// </summary>
        private ElledorCrossRowTotal CreateRowTotal(string rowGuid)
        {
            var result = CreatedTotals[rowGuid] as ElledorCrossRowTotal;
            if (result == null)
            {
                result = new ElledorCrossRowTotal();
                this.selectedCrossTab.ApplyFieldStyle(result);
            }
            CreatedTotals[rowGuid] = result;

            return result;
        }

        /// <summary>
        /// Does the same as CreateRowTotal for column totals, and also appends the result to
        /// colTotals.
        /// </summary>
        private ElledorCrossColumnTotal CreateColTotal(string colGuid)
        {
            var result = CreatedTotals[colGuid] as ElledorCrossColumnTotal;
            if (result == null)
            {
                result = new ElledorCrossColumnTotal();
                this.selectedCrossTab.ApplyFieldStyle(result);
            }
            CreatedTotals[colGuid] = result;
            colTotals.Add(result);

            return result;
        }

		/// <summary>
		/// Rebuilds the clone's component set from the three lists. Every component that must stay
		/// is put into hash as it is handled. Rows, columns and summaries are renamed by position
		/// and moved to the end in list order; totals and summary headers are created or reused;
		/// titles are matched or created. Anything not in hash is then removed, the cross is built
		/// and auto-sized, and each field gets its ClientRectangle from its cell plus an indent.
		/// This runs after every list change and once more inside OK.
		/// </summary>
		private void UpdateCrossTab()
        {
            // The designer's alias hash is cleared before components are renamed below.
            this.crossTab.Report.Designer.TextAliasesHash.Clear();
            rowTotals.Clear();
            colTotals.Clear();

            // hash collects every component to keep, keyed and valued by the component itself.
            // Anything missing from it is removed before layout.
            var tempRows = new List<ElledorComponent>();
            var tempCols = new List<ElledorComponent>();
            var hash = new ElledorHashtable();

            int rowsCount = 0;
            foreach (var element in this.rowsSource)
            {
                var comp = (ElledorCrossRow)element.Comp;

                // Page is detached while the name changes and set again afterwards. For example,
                // the second row of a cross-tab named CrossTab1 becomes CrossTab1_Row2.
                comp.Page = null;
                comp.Name = this.selectedCrossTab.Name + "_Row" + (rowsCount + 1).ToString();
                comp.Page = this.selectedCrossTab.Page;

                // Removing then adding moves the row to the end, so after the loop the rows sit in
                // list order.
                if (this.selectedCrossTab.Components.Contains(comp))
                    this.selectedCrossTab.Components.Remove(comp);
                this.selectedCrossTab.Components.Add(comp);

                hash[comp] = comp;

                tempRows.Add(comp);

                // A row whose Total is null gets one from CreateRowTotal. The new total is linked
                // through TotalGuid and added to the clone.
                var total = comp.Total;
                if (total == null)
                {
                    total = this.CreateRowTotal(comp.Guid);
                    comp.TotalGuid = total.Guid;
                    this.selectedCrossTab.Components.Add(total);
                }
                hash[total] = total;
                rowTotals.Add(total);

                rowsCount++;
            }

            // Columns are handled like rows and named _Column1, _Column2 and so on.
            int colsCount = 0;
            foreach (var element in this.columnsSource)
            {
                var comp = (ElledorCrossColumn)element.Comp;

                comp.Page = null;
                comp.Name = this.selectedCrossTab.Name + "_Column" + (colsCount + 1).ToString();
                comp.Page = this.selectedCrossTab.Page;

                if (this.selectedCrossTab.Components.Contains(comp))
                    this.selectedCrossTab.Components.Remove(comp);
                this.selectedCrossTab.Components.Add(comp);

                hash[comp] = comp;
                tempCols.Add(comp);

                var total = comp.Total;
                if (total == null)
                {
                    total = this.CreateColTotal(comp.Guid);
                    comp.TotalGuid = total.Guid;
                    this.selectedCrossTab.Components.Add(total);
                }
                hash[total] = total;
                colTotals.Add(total);

                colsCount++;
            }

            // Summaries are numbered from 1 as _Sum1, _Sum2, and moved to the end in list order.
            int sumCount = 1;
            foreach (var element in this.summarySource)
            {
                var comp = (ElledorCrossSummary)element.Comp;

                comp.Page = null;
                comp.Name = this.selectedCrossTab.Name + "_Sum" + sumCount.ToString();
                comp.Page = this.selectedCrossTab.Page;

                hash[comp] = comp;

                if (this.selectedCrossTab.Components.Contains(comp))
                    this.selectedCrossTab.Components.Remove(comp);
                this.selectedCrossTab.Components.Add(comp);

                sumCount++;
            }

            // Summary headers exist only for two or more summaries. With fewer, all are removed.
            // Otherwise the header list is trimmed from the end or extended until it matches the
            // summary count. Example: three summaries and one header add headers named _SumHeader2
            // and _SumHeader3, with texts "2" and "3".
            if (this.summarySource.Count < 2)
            {
                foreach (var element in this.sumHeaders)
                {
                    var comp = (ElledorCrossSummaryHeader)element;
                    if (this.selectedCrossTab.Components.Contains(comp))
                        this.selectedCrossTab.Components.Remove(comp);
                }
                sumHeaders.Clear();
            }
            else
            {
                if (sumHeaders.Count > this.summarySource.Count)
                {
                    while (sumHeaders.Count > this.summarySource.Count)
                    {
                        var comp = sumHeaders[sumHeaders.Count - 1] as ElledorCrossSummaryHeader;
                        if (this.selectedCrossTab.Components.Contains(comp))
                            this.selectedCrossTab.Components.Remove(comp);

                        sumHeaders.RemoveAt(sumHeaders.Count - 1);
                    }
                }
                else if (sumHeaders.Count < this.summarySource.Count)
                {
                    while (sumHeaders.Count < this.summarySource.Count)
                    {
                        var headerComp = new ElledorCrossSummaryHeader();
                        headerComp.Text.Value = (sumHeaders.Count + 1).ToString();
                        headerComp.Page = null;
                        headerComp.Name = this.selectedCrossTab.Name + "_SumHeader" + (sumHeaders.Count + 1).ToString();
                        headerComp.Page = this.selectedCrossTab.Page;
                        selectedCrossTab.ApplyFieldStyle(headerComp);

                        this.selectedCrossTab.Components.Add(headerComp);

                        sumHeaders.Add(headerComp);
                    }
                }
            }

            // Headers that survived the branch above are marked as kept.
            foreach (var element in this.sumHeaders)
            {
                var comp = (ElledorCrossSummaryHeader)element;
                hash[comp] = comp;
            }

            // Totals are numbered in list order: _RowTotal1, _RowTotal2 for rows, and _ColTotal1
            // onwards for columns.
            int rowTotIndex = 1;
            foreach (var element in this.rowTotals)
            {
                var comp = (ElledorCrossRowTotal)element;
                comp.Page = null;
                comp.Name = this.selectedCrossTab.Name + "_RowTotal" + rowTotIndex++.ToString();
                comp.Page = this.selectedCrossTab.Page;
            }

            int columnTotIndex = 1;
            foreach (var element in this.colTotals)
            {
                var comp = (ElledorCrossColumnTotal)element;
                comp.Page = null;
                comp.Name = this.selectedCrossTab.Name + "_ColTotal" + columnTotIndex++.ToString();
                comp.Page = this.selectedCrossTab.Page;
            }

            #region Work with titles

            // True only when rows and columns both exist; the left and right titles are wanted
            // only then.
            bool rowsRows = (this.columnsSource.Count > 0) && (this.rowsSource.Count > 0);

            //loading titles from cross tab
            var cols = new List<ElledorCrossTitle>();
            var rows = new List<ElledorCrossTitle>();
            var left = default(ElledorCrossTitle);
            var right = default(ElledorCrossTitle);
            var summary = default(ElledorCrossTitle);

            // Existing titles are sorted by their TypeOfComponent prefix. "Col:" and "Row:" titles
            // belong to one header by name. Left, right and summary titles are single, and the
            // last match of each is used.
            foreach (var comp in this.selectedCrossTab.Components)
            {
                var cm = comp as ElledorCrossField;
                if (cm == null) continue;
                if (!(cm is ElledorCrossTitle)) continue;
                var ct = comp as ElledorCrossTitle;

                if (ct.TypeOfComponent.StartsWith("Col:")) cols.Add(ct);
                if (ct.TypeOfComponent.StartsWith("Row:")) rows.Add(ct);
                if (ct.TypeOfComponent.StartsWith("LeftTitle")) left = ct;
                if (ct.TypeOfComponent.StartsWith("RightTitle")) right = ct;
                if (ct.TypeOfComponent.StartsWith("SummaryTitle")) summary = ct;
            }

            //fix titles for column
            if (this.rowsSource.Count == 0)
            {
                // Column titles are made only when there are no rows. A title whose type is "Col:"
                // plus the column's name is kept and removed from cols so it cannot match a second
                // column. Otherwise a new styled title showing the column's alias is created.
                foreach (var comp in tempCols)
                {
                    var colTitle = (ElledorCrossColumn)comp;
                    var fnd = "Col:" + colTitle.Name;
                    bool existed = false;
                    foreach (var tmp in cols)
                    {
                        var ct = tmp;
                        if (ct.TypeOfComponent != fnd) continue;
                        //found - remove
                        cols.Remove(ct);
                        existed = true;
                        //update hash
                        hash[ct] = ct;
                        break;
                    }

                    if (existed) continue;

                    var colTitleFindText = string.Empty;
                    foreach (var element in this.columnsSource)
                    {
                        // The alias comes from the list entry holding this very component; if none
                        // matches, the text stays empty.
                        if ((object)element.Comp == colTitle) colTitleFindText = element.Comp.Alias;
                    }

                    var item = new ElledorCrossTitle();
                    item.Name = colTitle.Name + "_Title";
                    item.Text.Value = colTitleFindText;
                    item.TypeOfComponent = "Col:" + colTitle.Name;

                    var comp2 = item;
                    this.selectedCrossTab.ApplyFieldStyle(comp2);
                    this.selectedCrossTab.Components.Add(comp2);
                    hash[comp2] = comp2;
                }
            }

            // Row titles are matched or created the same way, but for every row whether or not
            // columns exist.
            foreach (var comp in tempRows)
            {
                var rowTitle = (ElledorCrossRow)comp;
                var fnd = "Row:" + rowTitle.Name;
                bool existed = false;
                foreach (var tmp in rows)
                {
                    var ct = tmp;
                    if (ct.TypeOfComponent != fnd) continue;
                    //found - remove
                    rows.Remove(ct);
                    existed = true;
                    //update hash
                    hash[ct] = ct;
                    break;
                }

                if (existed) continue;

                var rowTitleFindText = string.Empty;
                foreach (var element in this.rowsSource)
                {
                    if ((object)element.Comp == rowTitle) rowTitleFindText = element.Comp.Alias;
                }

                var item = new ElledorCrossTitle();
                item.Name = rowTitle.Name + "_Title";
                item.Text.Value = rowTitleFindText;
                item.TypeOfComponent = "Row:" + rowTitle.Name;

                var comp2 = item;
                this.selectedCrossTab.ApplyFieldStyle(comp2);
                this.selectedCrossTab.Components.Add(comp2);
                hash[comp2] = comp2;
            }

            //apply fix
            if (left == null)
            {
                // A missing left title is created only when both rows and columns exist. It shows
                // the name of the chosen data source or business object, or nothing. An existing
                // left title is kept only in that case and is otherwise removed with the unused
                // components.
                if (rowsRows)
                {
                    left = new ElledorCrossTitle();
                    left.Name = selectedCrossTab.Name + "_LeftTitle";

					if(this.selectedDataSource != null)
						left.Text.Value = this.selectedDataSource.Name;
					else if (this.selectedBusinessObject != null)
						left.Text.Value = this.selectedBusinessObject.Name;
					else 
						left.Text.Value = string.Empty;
                    
                    left.TypeOfComponent = "LeftTitle";

                    var comp = left;
                    this.selectedCrossTab.ApplyFieldStyle(comp);
                    this.selectedCrossTab.Components.Add(comp);
                    hash[comp] = comp;
                }
            }
            else
            {
                if (rowsRows) hash[left] = left;
            }

            // A right title is needed under the same condition. A new one lists the column aliases
            // joined by commas, e.g. "Year, Month" for two columns. An existing one keeps its
            // text, which is why callers remove it after column changes.
            if (right == null)
            {
                if (rowsRows)
                {
                    string tempSumStr = string.Empty;
                    var isFirst = true;
                    foreach (var element in this.columnsSource)
                    {
                        if (!isFirst) tempSumStr += ", ";
                        tempSumStr += element.Comp.Alias;
                        isFirst = false;
                    }

                    var item = new ElledorCrossTitle();
                    item.Name = selectedCrossTab.Name + "_RightTitle";
                    item.Text.Value = tempSumStr;
                    item.TypeOfComponent = "RightTitle";

                    right = item;

                    var comp = right;
                    this.selectedCrossTab.ApplyFieldStyle(comp);
                    this.selectedCrossTab.Components.Add(comp);
                    hash[comp] = comp;
                }
            }
            else
            {
                if (rowsRows) hash[right] = right;
            }

            // A summary title is wanted when rows or columns are missing but at least one summary
            // exists. Its text joins the summary aliases with commas.
            var sumRows = ((this.columnsSource.Count == 0) || (this.rowsSource.Count == 0)) && (this.summarySource.Count > 0);
            if (summary == null)
            {
                if (sumRows)
                {
                    string tempSumStr = string.Empty;
                    var isFirst = true;
                    foreach (var element in this.summarySource)
                    {
                        if (!isFirst) tempSumStr += ", ";
                        tempSumStr += element.Comp.Alias;
                        isFirst = false;
                    }

                    var item = new ElledorCrossTitle();
                    item.Name = selectedCrossTab.Name + "_SummaryTitle";
                    item.Text.Value = tempSumStr;
                    item.TypeOfComponent = "SummaryTitle";

                    summary = item;

                    var comp = summary;
                    this.selectedCrossTab.ApplyFieldStyle(comp);
                    this.selectedCrossTab.Components.Add(comp);
                    hash[comp] = comp;
                }
            }
            else
            {
                if (sumRows) hash[summary] = summary;
            }
            #endregion

            //remove all unused
            for (int index = 0; index < this.selectedCrossTab.Components.Count; )
            {
                // The index advances only when nothing was removed, so the element that slides
                // into a freed slot is still checked.
                var comp = this.selectedCrossTab.Components[index];
                if (hash[comp] == null)
                {
                    this.selectedCrossTab.Components.RemoveAt(index);
                }
                else
                    index++;
            }

            //measure and position elements
            var bounds = RectangleD.Empty;

            // Builds the cross layout for the clone. Fields the cross placed in a cell, stored as
            // a Point, then get their text written, and the cross is limited to the page size and
            // auto-sized.
            ElledorCrossTabHelper.BuildCross(this.selectedCrossTab, true);

            #region ComponentHelper
            foreach (var element in this.selectedCrossTab.Components)
            {
                var ww = element as ElledorCrossField;
                if (!(selectedCrossTab.CrossTabInfo.Cross.Fields[ww] is Point)) continue;
                var xy = (Point)selectedCrossTab.CrossTabInfo.Cross.Fields[ww];
                this.selectedCrossTab.CrossTabInfo.Cross.SetTextOfCell(xy.X, xy.Y, ww.CellText);
            }
            selectedCrossTab.CrossTabInfo.Cross.MaxWidth = selectedCrossTab.Page.Width;
            selectedCrossTab.CrossTabInfo.Cross.MaxHeight = selectedCrossTab.Page.Height;

            selectedCrossTab.CrossTabInfo.Cross.DoAutoSize();
            #endregion

            #region CoreHelper
            //calc effective totals
            var effectiveTotals = new ElledorHashtable();

            // A total whose header has ShowTotal off is collected here. Its cell is later given
            // zero size instead of being removed.
            foreach (var comp in selectedCrossTab.Components)
            {
                var header = comp as ElledorCrossHeader;
                if (header != null)
                {
                    if (!header.ShowTotal && header.Total != null)
                    {
                        effectiveTotals[header.Total] = header.Total;
                    }
                }
            }

            var converter = selectedCrossTab.Report.Unit;

            // Indent step: the value 2 converted by ConvertFromHInches into the report's unit.
            double offset = converter.ConvertFromHInches(2d);

            foreach (var comp in selectedCrossTab.Components)
            {
                var fld = comp as ElledorCrossField;
                if (!(selectedCrossTab.CrossTabInfo.Cross.Fields[fld] is Point)) continue;
                var xy = (Point)selectedCrossTab.CrossTabInfo.Cross.Fields[fld];
                // The cell rectangle is taken in HInches units to grow bounds, then converted back
                // to the report unit before it is assigned. The fourth argument is 1 only when
                // there are columns.
                var cellRect = converter.ConvertToHInches(ElledorCrossTabHelper.GetCellRect(selectedCrossTab, xy.X, xy.Y, 
                    tempCols.Count > 0 ? 1 : 0, rowsCount, colsCount));

                bounds.Width = System.Math.Max(bounds.Width, cellRect.Right);
                bounds.Height = System.Math.Max(bounds.Height, cellRect.Bottom);

                cellRect = converter.ConvertFromHInches(cellRect);

                // A hidden total keeps its position but gets zero width and height.
                if (effectiveTotals[fld] != null)
                {
                    cellRect.Width = 0;
                    cellRect.Height = 0;
                }

                // Each kind of field gets a fixed indent in multiples of offset. Row headers and
                // row totals shift down by two steps. Column headers and column totals shift right
                // and down by one step. Summaries shift right by one step and down by two.
                var indentX = 0d;
                var indentY = 0d;

                var cross = fld as ElledorCrossTitle;
                if (cross != null)
                {
                    if (cross.TypeOfComponent.StartsWith("LeftTitle"))
                    {
                        indentX = 0;
                        indentY = 0;
                    }
                    if (cross.TypeOfComponent.StartsWith("RightTitle"))
                    {
                        indentX = offset;
                        indentY = 0;
                    }
                    // With neither rows nor columns, both checks match and the second wins, so the
                    // summary title shifts right and down by one step.
                    if (cross.TypeOfComponent.StartsWith("SummaryTitle"))
                    {
                        if (this.rowsSource.Count == 0)
                        {
                            indentX = 0;
                            indentY = offset * 2;
                        }
                        if (this.columnsSource.Count == 0)
                        {
                            indentX = offset;
                            indentY = offset;
                        }
                    }
                    if (cross.TypeOfComponent.StartsWith("Row:"))
                    {
                        indentX = 0;
                        indentY = offset;
                    }
                    if (cross.TypeOfComponent.StartsWith("Col:"))
                    {
                        indentX = 0;
                        indentY = offset;
                    }
                }

                var row = fld as ElledorCrossRow;
                if (row != null)
                {
                    indentX = 0;
                    indentY = offset * 2;
                }

                var totalRow = fld as ElledorCrossRowTotal;
                if (totalRow != null)
                {
                    indentX = 0;
                    indentY = offset * 2;
                }

                var column = fld as ElledorCrossColumn;
                if (column != null)
                {
                    indentX = offset;
                    indentY = offset;
                }

                var totalCol = fld as ElledorCrossColumnTotal;
                if (totalCol != null)
                {
                    indentX = offset;
                    indentY = offset;
                }

                var summ = fld as ElledorCrossSummary;
                if (summ != null)
                {
                    indentX = offset;
                    indentY = offset * 2;
                }

                var summHeader = fld as ElledorCrossSummaryHeader;
                if (summHeader != null)
                {
                    // The summary header indent follows the direction. DownThenAcross shifts it
                    // right and down by one step; AcrossThenDown shifts it down by two.
                    if (selectedCrossTab.SummaryDirection == ElledorSummaryDirection.DownThenAcross)
                    {
                        indentX = offset;
                        indentY = offset;
                    }
                    else
                    {
                        indentX = 0;
                        indentY = offset * 2;
                    }
                }

                cellRect.X = cellRect.X + indentX;
                cellRect.Y = cellRect.Y + indentY;

                // Setting ClientRectangle positions the field in the preview.
                fld.ClientRectangle = cellRect;
            }
            #endregion

            // The direction button is shown only with more than one summary, and its glyph follows
            // the current direction.
            this.toolButtonSummaryDirection.Visibility = (this.summarySource.Count > 1).ToVisibility();
            if (this.selectedCrossTab.SummaryDirection == ElledorSummaryDirection.DownThenAcross)
                this.toolButtonSummaryDirection.Content = "\uE0C2";
            else
                this.toolButtonSummaryDirection.Content = "\uE0C3";

            this.InvalidateCrossTab();
        }

        /// <summary>
        /// Removes the first right title found and stops. UpdateCrossTab then creates a fresh right
        /// title whose text lists the current column aliases.
        /// </summary>
        private void KillRightTitle()
        {
            foreach (var comp in this.selectedCrossTab.Components)
            {
                var ct = comp as ElledorCrossTitle;
                if (ct == null || !ct.TypeOfComponent.StartsWith("RightTitle")) continue;
                this.selectedCrossTab.Components.Remove(comp);
                break;
            }
        }

        /// <summary>
        /// Sizes the preview panel to the furthest right and bottom paint-rectangle edge of any
        /// component plus a margin of 10, then has it repaint.
        /// </summary>
        private void InvalidateCrossTab()
        {
            double width = 0;
            double height = 0;

            foreach (var comp in this.selectedCrossTab.Components)
            {
                var rectF = comp.GetPaintRectangle(true, false);

                width = System.Math.Max(rectF.Right, width);
                height = System.Math.Max(rectF.Bottom, height);
            }
            this.pnCrossGrid.Width = width + 10;
            this.pnCrossGrid.Height = height + 10;
            this.pnCrossGrid.InvalidateCrossTab();
        }

        /// <summary>
        /// Opens the help page for the cross-tab editor.
        /// </summary>
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_crosstable_cross_table_editor.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        /// <summary>
        /// Accepts a dictionary element dropped on the source list; the payload is an index into
        /// the dictionary panel's elements. Only business objects are used: the setter clears the
        /// data source, and the entry at index 1 is replaced with the object and selected.
        /// </summary>
        private async void ListViewSourceDrop(object sender, DragEventArgs e)
        {
            var dataPackageView = e.Data.GetView();
            if (dataPackageView.Contains("DictDragElement"))
            {
                e.Handled = true;
                var data = await dataPackageView.GetDataAsync("DictDragElement");
                //finded
                var index = (int)data;
                var element = this.designerControl.DictionaryPanelService.elements[index];

                var businessObject = element as ElledorBusinessObjectElement;
                if (businessObject != null)
                {
                    this.SelectedBusinessObject = businessObject.BusinessObject;

                    if (this.dataDataSource.Count > 1) this.dataDataSource.RemoveAt(1);
                    this.dataDataSource.Add(new ElledorDictCrossTabElement(selectedBusinessObject.ToString(), selectedBusinessObject));
                    this.listViewDataSource.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// The source entry switches the dictionary to that source and, for a business object,
        /// stores its GUID on the clone. The "not assigned" entry clears the GUID and lists sources
        /// without columns. Unless LockDataSource is set, all rows, columns and summaries are then
        /// cleared and the preview is rebuilt.
        /// </summary>
        private void ListViewDataSourceSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.listViewDataSource.SelectedIndex > 0)
            {
                this.ShowDictionaryForOneDataSource();
                var businessObject = this.dataDataSource[1].DataSource as ElledorBusinessObject;
                if (businessObject != null)
                    this.selectedCrossTab.BusinessObjectGuid = businessObject.Guid;
            }
            else
            {
                this.selectedCrossTab.BusinessObjectGuid = string.Empty;
                this.ShowDictionaryForSources();
            }

            //clear all
            if (this.LockDataSource) return;

            this.rowsSource.Clear();
            this.columnsSource.Clear();
            this.summarySource.Clear();

            this.UpdateCrossTab();
        }

        /// <summary>
        /// Shows the selected column in the properties panel and enables remove. Up and down are
        /// enabled to fit its position and stay off when there is a single column. With no
        /// selection, the panel is emptied and all three buttons are disabled.
        /// </summary>
        private void ListViewColumnsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool showProps = false, upV = false, downV = false;
            if (this.listViewColumns.SelectedIndex != -1)
            {
                this.designerControl.PropertiesPanelService.SelectedObject = ((CrossTabElement)this.listViewColumns.SelectedItem).Comp;
                showProps = true;
                if (this.columnsSource.Count > 1)
                {
                    upV = this.listViewColumns.SelectedIndex > 0;
                    downV = this.listViewColumns.SelectedIndex < (this.columnsSource.Count - 1);
                }
            }
            else
            {
                this.designerControl.PropertiesPanelService.SelectedObject = null;
            }
            this.tbUpColumn.IsEnabled = upV;
            this.tbDownColumn.IsEnabled = downV;
            this.tbRemoveColumn.IsEnabled = showProps;
        }

        /// <summary>
        /// Works the same as the column handler, for the row list and its buttons.
        /// </summary>
        private void ListViewRowsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool showProps = false, upV = false, downV = false;
            if (this.listViewRows.SelectedIndex != -1)
            {
                this.designerControl.PropertiesPanelService.SelectedObject = ((CrossTabElement)this.listViewRows.SelectedItem).Comp;
                showProps = true;
                if (this.rowsSource.Count > 1)
                {
                    upV = this.listViewRows.SelectedIndex > 0;
                    downV = this.listViewRows.SelectedIndex < (this.rowsSource.Count - 1);
                }
            }
            else
            {
                this.designerControl.PropertiesPanelService.SelectedObject = null;
            }
            this.tbUpRow.IsEnabled = upV;
            this.tbDownRow.IsEnabled = downV;
            this.tbRemoveRow.IsEnabled = showProps;
        }

        /// <summary>
        /// Works the same as the column handler, for the summary list and its buttons.
        /// </summary>
        private void ListViewSummarySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool showProps = false, upV = false, downV = false;
            if (this.listViewSummary.SelectedIndex != -1)
            {
                this.designerControl.PropertiesPanelService.SelectedObject = ((CrossTabElement)this.listViewSummary.SelectedItem).Comp;
                showProps = true;
                if (this.summarySource.Count > 1)
                {
                    upV = this.listViewSummary.SelectedIndex > 0;
                    downV = this.listViewSummary.SelectedIndex < (this.summarySource.Count - 1);
                }
            }
            else
            {
                this.designerControl.PropertiesPanelService.SelectedObject = null;
            }
            this.tbUpSummary.IsEnabled = upV;
            this.tbDownSummary.IsEnabled = downV;
            this.tbRemoveSummary.IsEnabled = showProps;
        }

        /// <summary>
        /// Moves the selected column one place up, keeps it selected and rebuilds, which renumbers
        /// the column names. The up button is enabled only when the column is not first.
        /// </summary>
        private void TbUpColumnClick(object sender, RoutedEventArgs e)
        {
            var selectedIndex = this.listViewColumns.SelectedIndex;
            var item = this.columnsSource[selectedIndex];

            this.columnsSource.Remove(item);
            this.columnsSource.Insert(selectedIndex - 1, item);
            this.listViewColumns.SelectedIndex = selectedIndex - 1;

            this.UpdateCrossTab();
        }

        /// <summary>
        /// Moves the selected column one place down. The down button is enabled only when the
        /// column is not last.
        /// </summary>
        private void TbDownColumnClick(object sender, RoutedEventArgs e)
        {
            var selectedIndex = this.listViewColumns.SelectedIndex;
            var item = this.columnsSource[selectedIndex];

            this.columnsSource.Remove(item);
            this.columnsSource.Insert(selectedIndex + 1, item);
            this.listViewColumns.SelectedIndex = selectedIndex + 1;

            this.UpdateCrossTab();
        }

        /// <summary>
        /// Removes the selected column and the right title, so the rebuilt right title no longer
        /// lists it.
        /// </summary>
        private void TbRemoveColumnClick(object sender, RoutedEventArgs e)
        {
            this.columnsSource.RemoveAt(this.listViewColumns.SelectedIndex);
            this.KillRightTitle();
            this.UpdateCrossTab();
        }
        /// <summary>
        /// Removing a summary can leave fewer than two, in which case the rebuild drops all summary
        /// headers.
        /// </summary>
        private void TbRemoveSummaryClick(object sender, RoutedEventArgs e)
        {
            this.summarySource.RemoveAt(this.listViewSummary.SelectedIndex);
            this.UpdateCrossTab();
        }

        /// <summary>
        /// Moves the selected summary down; the rebuild renumbers _Sum names in the new order.
        /// </summary>
        private void TbDownSummaryClick(object sender, RoutedEventArgs e)
        {
            var selectedIndex = this.listViewSummary.SelectedIndex;
            var item = this.summarySource[selectedIndex];

            this.summarySource.Remove(item);
            this.summarySource.Insert(selectedIndex + 1, item);
            this.listViewSummary.SelectedIndex = selectedIndex + 1;

            this.UpdateCrossTab();
        }

        /// <summary>
        /// Moves the selected summary up; the rebuild renumbers _Sum names in the new order.
        /// </summary>
        private void TbUpSummaryClick(object sender, RoutedEventArgs e)
        {
            var selectedIndex = this.listViewSummary.SelectedIndex;
            var item = this.summarySource[selectedIndex];

            this.summarySource.Remove(item);
            this.summarySource.Insert(selectedIndex - 1, item);
            this.listViewSummary.SelectedIndex = selectedIndex - 1;

            this.UpdateCrossTab();
        }     

        /// <summary>
        /// Row removal keeps the right title, whose text lists only columns.
        /// </summary>
        private void TbRemoveRowClick(object sender, RoutedEventArgs e)
        {
            this.rowsSource.RemoveAt(this.listViewRows.SelectedIndex);
            this.UpdateCrossTab();
        }

        /// <summary>
        /// Moves the selected row down; the rebuild renumbers _Row names and their totals.
        /// </summary>
        private void TbDownRowClick(object sender, RoutedEventArgs e)
        {
            var selectedIndex = this.listViewRows.SelectedIndex;
            var item = this.rowsSource[selectedIndex];

            this.rowsSource.Remove(item);
            this.rowsSource.Insert(selectedIndex + 1, item);
            this.listViewRows.SelectedIndex = selectedIndex + 1;

            this.UpdateCrossTab();
        }

        /// <summary>
        /// Moves the selected row up; the rebuild renumbers _Row names and their totals.
        /// </summary>
        private void TbUpRowClick(object sender, RoutedEventArgs e)
        {
            var selectedIndex = this.listViewRows.SelectedIndex;
            var item = this.rowsSource[selectedIndex];

            this.rowsSource.Remove(item);
            this.rowsSource.Insert(selectedIndex - 1, item);
            this.listViewRows.SelectedIndex = selectedIndex - 1;

            this.UpdateCrossTab();
        }

        /// <summary>
        /// Handles a dictionary column dropped on the columns, rows or summary list; nothing
        /// happens while no source is selected. The expression is the business object's full name
        /// or the data source name, a dot, then the column path built from the dictionary's
        /// UndoElements. The new field's alias is the column name. It is styled, selected alone and
        /// appended to the matching list. The right title is removed before the rebuild.
        /// </summary>
        private async void ListViewColumnsDrop(object sender, DragEventArgs e)
        {
            if (this.listViewDataSource.SelectedIndex == 0) return;

            var dataPackageView = e.Data.GetView();
            if (dataPackageView.Contains("DictDragElement"))
            {
                e.Handled = true;

                var data = await dataPackageView.GetDataAsync("DictDragElement");
                //finded
                var index = (int)data;
                var element = this.designerControl.DictionaryPanelService.elements[index];

                var dataColumn = element as ElledorDataColumnElement;
                if (dataColumn == null) return;

                var column = dataColumn.Column;
                // With a data source named Orders the expression starts with "Orders."; the rest
                // comes from GetColumnPathForCrossTab.
                var alias = (this.selectedCrossTab.BusinessObject != null
                                ? this.selectedCrossTab.BusinessObject.GetFullName()
                                : this.selectedDataSource.Name) + "." +
                            ElledorDataBuilder.GetColumnPathForCrossTab(this.designerControl.DictionaryPanelService.UndoElements, column, null, false);

                ObservableCollection<CrossTabElement> collection = null;
                ElledorCrossField element2;
                // The sender decides the field kind. Columns and rows take the expression as both
                // value and display value; any other list gets a summary with the value only.
                if (sender == this.listViewColumns)
                {
                    var value = new ElledorCrossColumn();
                    value.Alias = column.Name;
                    element2 = value;
                    value.DisplayValue.Value = value.Value.Value = alias;
                    collection = this.columnsSource;
                }
                else if (sender == this.listViewRows)
                {
                    var value = new ElledorCrossRow();
                    value.Alias = column.Name;
                    element2 = value;
                    value.DisplayValue.Value = value.Value.Value = alias;
                    collection = this.rowsSource;
                }
                else
                {
                    //other values 
                    var value = new ElledorCrossSummary();
                    value.Alias = column.Name;
                    element2 = value;
                    value.Value.Value = alias;
                    collection = this.summarySource;
                }

                this.selectedCrossTab.ApplyFieldStyle(element2);
                this.selectedCrossTab.ResetSelection();
                element2.IsSelected = true;
                collection.Add(new CrossTabElement(element2));

                this.KillRightTitle();
                this.UpdateCrossTab();
            }
        }

        /// <summary>
        /// Hit-tests the preview with the pointer position shifted back by 4 in each axis. The
        /// first component whose ClientRectangle, converted to HInches units, contains that point
        /// has the selection reset and the preview repainted. It then becomes the properties
        /// panel's object.
        /// </summary>
        private void PnCrossGridPointerPressed(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            var converter = this.selectedCrossTab.Report.Unit;
            foreach (var element in this.selectedCrossTab.Components)
            {
                var fld = (ElledorCrossField)element;
                var rect = converter.ConvertToHInches(fld.ClientRectangle);

                var pos = e.GetCurrentPoint(this.pnCrossGrid).Position;

                var rectF = new Windows.Foundation.Rect(rect.X, rect.Y, rect.Width, rect.Height);
                var posF = new Windows.Foundation.Point(pos.X,pos.Y);

                posF.X -= 4;
                posF.Y -= 4;

                if (!rectF.Contains(posF)) continue;

                this.selectedCrossTab.ResetSelection();
                this.InvalidateCrossTab();

                this.designerControl.PropertiesPanelService.SelectedObject = fld;
                return;
            }
        }

        /// <summary>
        /// Toggles between DownThenAcross and AcrossThenDown and rebuilds, which re-indents the
        /// summary headers and updates the button glyph.
        /// </summary>
        private void ToolButtonSummaryDirectionClick(object sender, RoutedEventArgs e)
        {
            this.selectedCrossTab.SummaryDirection = 
                this.selectedCrossTab.SummaryDirection == ElledorSummaryDirection.DownThenAcross 
                    ? ElledorSummaryDirection.AcrossThenDown 
                    : ElledorSummaryDirection.DownThenAcross;
            this.UpdateCrossTab();
        }

        /// <summary>
        /// Applies the edits. The source binding is written from the page's selection, the clone is
        /// rebuilt once more, and its summary direction, style index and component list replace the
        /// original's before going back.
        /// </summary>
        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Because the two selections are exclusive, choosing a business object leaves
            // DataSourceName empty, and choosing a data source leaves BusinessObjectGuid empty.
            if (this.selectedDataSource != null)
                this.crossTab.DataSourceName = selectedDataSource.Name;
			else
				this.crossTab.DataSourceName = string.Empty;

			if(this.selectedBusinessObject != null)
				this.crossTab.BusinessObjectGuid = selectedBusinessObject.Guid;
			else
				this.crossTab.BusinessObjectGuid = string.Empty;

            this.UpdateCrossTab();

            crossTab.SummaryDirection = this.selectedCrossTab.SummaryDirection;

            this.crossTab.Components.Clear();
            this.crossTab.CrossTabStyleIndex = this.selectedCrossTab.CrossTabStyleIndex;
            this.crossTab.Components.AddRange(this.selectedCrossTab.Components);

            this.GoBack();
        }
    }
}
