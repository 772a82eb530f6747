/*
 * Provides a designer page for editing a component's sort list as a column of rows, each holding
 * an expression and an ascending or descending choice. On navigation in, it reads the owning
 * editor page, designer and component from the navigation parameter and adds its own add and
 * remove buttons to the owner's button panel. It then builds rows either from a snapshot saved in
 * slot 1 of the owner's states or by parsing the flat Sort array. Editing rows rebuilds that
 * array, and leaving the page removes the buttons and snapshots the rows back into slot 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Report.Dictionary;
using System.Threading.Tasks;
using Stimulsoft.Report.Design.RT.Wizards;
using Stimulsoft.Report.Components;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT;
using System.Text;
using System.Resources;
using Stimulsoft.Base.RT.Extensions;


namespace Stimulsoft.Report.Design.RT.Editors.BusinessObject
{

    internal sealed partial class ElledorSortPage : Page, IElledorEditorPage
    {
        #region Fields
        private ElledorBusinessObjectPage editorPage;
        private ElledorDesignerControl designerControl;
        private ElledorComponent component;
        private ElledorAppBarButton buttonAddLevel;
        private ElledorAppBarButton buttonRemoveLevel;
        /// <summary>
        /// Flat token array: each level is a direction token, "ASC" or "DESC", followed by one or
        /// more path segments.
        /// </summary>
        private string[] Sort;
        private ElledorDataSource DataSource;
        private ElledorBusinessObject BusinessObject;
        /// <summary>
        /// Display strings that fill each row's order combo box; index 0 is Asc and index 1 is
        /// Desc, and SetSorts compares the selected item against Asc.
        /// </summary>
        private readonly string Asc = ElledorLocalization.Get("FormBand", "Ascending", true);
        private readonly string Desc = ElledorLocalization.Get("FormBand", "Descending", true);
        #endregion

        #region Data structures
        /// <summary>
        /// One row's snapshot, so rows can be rebuilt without parsing Sort again when the user
        /// returns to this page.
        /// </summary>
        internal struct SaveItemHelper
        {
            public int ComboBoxOrderSelectedIndex;
            public string TextBoxExpressionText;
        }
        #endregion

        #region Methods
        public void SaveState()
        {
            var states = new List<SaveItemHelper>(listBoxSorts.Items.Count);
            foreach (ElledorSortZoneControl info in listBoxSorts.Items)
            {
                states.Add(new SaveItemHelper
                {
                    ComboBoxOrderSelectedIndex = info.comboBoxOrder.SelectedIndex,
                    TextBoxExpressionText = info.textBoxExpression.Text
                });
            }
            // Slot 1 of the owner's shared states belongs to this page; OnNavigatedTo checks it to
            // choose between restoring and parsing.
            editorPage.states[1] = states;
        }
        #endregion

        #region Overrides
        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter must be an object array holding the editor page, the designer control
            // and the component, in that order.
            editorPage = (ElledorBusinessObjectPage)((object[])e.Parameter)[0];
            designerControl = (ElledorDesignerControl)((object[])e.Parameter)[1];

            component = (ElledorComponent)((object[])e.Parameter)[2];
            // The cast requires the component to implement IElledorSort; data source and business
            // object are optional and stay null when absent.
            Sort = ((IElledorSort)component).Sort;


            if (component is IElledorDataSource)
            {
                DataSource = ((IElledorDataSource)component).DataSource;
            }

            if (component is IElledorBusinessObject)
            {
                BusinessObject = ((IElledorBusinessObject)component).BusinessObject;
            }

            buttonAddLevel = new ElledorAppBarButton
            {
                Margin = new Thickness(50, 0, 10, 0),
                Content = "\uE109"
            };
            buttonRemoveLevel = new ElledorAppBarButton
            {
                Content = "\uE106",
                Visibility = Visibility.Collapsed
            };

            buttonAddLevel.Click += ButtonOpenClick;
            buttonRemoveLevel.Click += ButtonRemoveClick;

            Localize();

            editorPage.buttonsPanel.Children.Add(buttonAddLevel);
            editorPage.buttonsPanel.Children.Add(buttonRemoveLevel);

            // A non-null snapshot means this page was shown before, so the user's unsaved rows
            // take precedence over the component's Sort.
            if (editorPage.states[1] != null)
            {
                await BuildSortInternalAsync();
            }
            else
            {
                await BuildSortAsync();
            }
            propgress.IsActive = false;
            // Selecting the first row raises the selection handler, which makes the remove button
            // visible.
            listBoxSorts.SelectedIndex = 0;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            editorPage.buttonsPanel.Children.Remove(buttonRemoveLevel);
            editorPage.buttonsPanel.Children.Remove(buttonAddLevel);
            // Saving after the buttons are removed keeps the snapshot in step with the rows as
            // they were when the user left.
            SaveState();
        }
        #endregion

        #region Sort
        private async Task BuildSortInternalAsync()
        {
            // The short delay yields to the UI before rows are added.
            await Task.Delay(10);
            var lists = (List<SaveItemHelper>)editorPage.states[1];
            for (int index = 0; index < lists.Count; index++)
            {
                var zone = new ElledorSortZoneControl(designerControl, editorPage);

                zone.comboBoxOrder.Items.Add(Asc);
                zone.comboBoxOrder.Items.Add(Desc);
                zone.comboBoxOrder.SelectedIndex = lists[index].ComboBoxOrderSelectedIndex;
                zone.textBoxExpression.Text = lists[index].TextBoxExpressionText;

                listBoxSorts.Items.Add(zone);
            }
            CheckSortBy();
        }

        private async Task BuildSortAsync()
        {
            await Task.Delay(10);
            var currSort = Sort != null ? (string[])Sort.Clone() : new string[0];
            if (currSort.Length > 0)
            {
                for (int index = 0; index < currSort.Length; index++)
                {
                    // The post-increment consumes the direction token. The flag is true for "ASC",
                    // which later maps to combo index 0 (Asc); otherwise index 1.
                    bool descend = currSort[index++] == "ASC";

                    int startIndex = index;
                    var dataSourceId = DataSource;

                    // Without a data source or business object, no level is parsed, and only the
                    // trailing no-sort row is added.
                    if (DataSource == null && BusinessObject == null)
                    {
                        break;
                    }
                    if (dataSourceId != null)
                    {
                        // The loop stops on the last segment of the level, the one just before the
                        // next direction token. Only the segments ahead of it are relation names,
                        // translated from NameInSource to alias while walking up to each
                        // relation's parent source. The final column segment is left as is.
                        while (index < (currSort.Length - 1) && (currSort[index + 1] != "ASC") && (currSort[index + 1] != "DESC"))
                        {
                            if (!(currSort[index].StartsWith("{", StringComparison.Ordinal) && currSort[index].EndsWith("{", StringComparison.Ordinal)))
                            {
                                var relationEnumerator = dataSourceId.GetParentRelations().GetEnumerator();
                                while (relationEnumerator.MoveNext())
                                {
                                    var parentRelation = relationEnumerator.Current;
                                    if (parentRelation.NameInSource == currSort[index])
                                    {
                                        currSort[index] = parentRelation.Alias;
                                        dataSourceId = parentRelation.ParentSource;
                                        break;
                                    }
                                }
                            }
                            index++;
                        }
                    }
                    else
                    {
                        // Business objects have no relations to translate, so index just advances
                        // to the last segment of this level.
                        while (index < (currSort.Length - 1) && (currSort[index + 1] != "ASC") && (currSort[index + 1] != "DESC"))
                            index++;
                    }

                    StringBuilder expession = new StringBuilder();
                    // When Sort ends with a direction token, startIndex equals the length and the
                    // expression stays empty.
                    if (startIndex < currSort.Length)
                    {
                        // Example: ["ASC","Orders","Name","DESC","Price"] gives "Orders.Name" with
                        // index 0, then "Price" with index 1; the for loop's own increment moves
                        // index onto the next direction token.
                        for (int indexExp = startIndex; indexExp <= index; indexExp++)
                        {
                            if (expession.Length > 0) expession.Append('.');
                            expession.Append(currSort[indexExp]);
                        }
                    }

                    AddLevel(expession.ToString(), descend ? 0 : 1);
                }
            }
            // A trailing placeholder row is always appended after the parsed levels.
            AddLevel();
            CheckSortBy();
        }

        private void AddLevel()
        {
            AddLevel(NoSort(), 0);
        }

        internal static string NoSort()
        {
            // The bracketed text is both the placeholder row text and the value SetSorts treats as
            // "no sort" and skips.
            return '[' + ElledorLocalization.Get("FormBand", "NoSort", true) + ']';
        }

        private void AddLevel(string column, int orderIndex)
        {
            var sortZoneControl = new ElledorSortZoneControl(designerControl, editorPage);
            sortZoneControl.comboBoxOrder.Items.Add(Asc);
            sortZoneControl.comboBoxOrder.Items.Add(Desc);
            sortZoneControl.textBoxExpression.Text = column;
            sortZoneControl.comboBoxOrder.SelectedIndex = orderIndex;
            listBoxSorts.Items.Add(sortZoneControl);

            // Each new row becomes the selected one, which also shows the remove button.
            listBoxSorts.SelectedIndex = (listBoxSorts.Items.Count - 1);
        }

        private void CheckSortBy()
        {
            for (int num = listBoxSorts.Items.Count - 1; num >= 0; num--)
            {
                var zone = (ElledorSortZoneControl)listBoxSorts.Items[num];
                // Only the top row reads "SortBy"; every later row reads "ThenBy", so labels must
                // be refreshed after any add or remove.
                string key = (num == 0) ? "SortBy" : "ThenBy";
                zone.labelSortBy.Text = ElledorLocalization.Get("FormBand", key, true);
            }
        }

        private void SetSorts()
        {
            //sort by
            var sortList = new List<string>();
            foreach (ElledorSortZoneControl control in listBoxSorts.Items)
            {
                // Placeholder rows add nothing, so an all-placeholder list yields an empty array.
                if (control.textBoxExpression.Text != NoSort())
                    sortList.AddRange(GetSort(control.textBoxExpression.Text, (string)control.comboBoxOrder.SelectedItem == Asc));
            }
            // Only this page's field is replaced; nothing here writes the array back to the
            // component.
            this.Sort = sortList.ToArray();
        }

        private string[] GetSort(string str, bool ascend)
        {
            var list = new List<string> { ascend ? "ASC" : "DESC" };

            // An expression wrapped in braces is kept as a single token and is not split on dots.
            if (str.StartsWith("{", StringComparison.Ordinal) && str.EndsWith("}", StringComparison.Ordinal))
            {
                list.Add(str);
            }
            else
            {
                var strArray = str.Split(new char[] { '.' });
                var dataSource = DataSource;
                if ((strArray.Length >= 2) && (dataSource != null))
                {
                    // This reverses the parsing: every segment except the last is matched by alias
                    // and replaced with NameInSource, walking to the parent source. An unmatched
                    // alias stays unchanged and the data source does not move.
                    for (int index = 0; index < strArray.Length - 1; index++)
                    {
                        var relations = dataSource.GetParentRelations();
                        foreach (ElledorDataRelation datapar in relations)
                        {
                            if (datapar.Alias == strArray[index])
                            {
                                strArray[index] = datapar.NameInSource;
                                dataSource = datapar.ParentSource;
                                break;
                            }
                        }
                    }
                }
                // Example: "Customer.Name", where a relation has alias "Customer" and NameInSource
                // "Customers", yields "ASC", "Customers", "Name".
                list.AddRange(strArray);
            }
            return list.ToArray();
        }
        #endregion

        #region Handlers
        private void ButtonOpenClick(object sender, RoutedEventArgs e)
        {
            this.AddLevel();
            SetSorts();
            this.CheckSortBy();
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            // The remove button is visible only while a row is selected, so this index points at
            // an existing row.
            int selectedIndex = listBoxSorts.SelectedIndex;
            listBoxSorts.Items.RemoveAt(selectedIndex);
            // Removing the last row steps the selection back one row. For example, with three rows
            // and index 2 removed, row 1 is selected. Emptying the list leaves -1.
            if (selectedIndex >= listBoxSorts.Items.Count)
                selectedIndex--;

            if (selectedIndex < listBoxSorts.Items.Count)
                listBoxSorts.SelectedIndex = selectedIndex;

            SetSorts();
            CheckSortBy();
        }

        private void ListBoxSortsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ties the remove button's visibility to whether any row is selected.
            buttonRemoveLevel.Visibility = (listBoxSorts.SelectedItem != null).ToVisibility();
        }
        #endregion

        #region Localize
        private void Localize()
        {
            // The buttons show only icon glyphs, so automation names give them readable labels.
            AutomationProperties.SetName(buttonAddLevel, ElledorLocalization.GetEx("FormBand", "AddSort"));
            AutomationProperties.SetName(buttonRemoveLevel, ElledorLocalization.GetEx("FormBand", "RemoveSort"));
        }
        #endregion

        #region.ctor
        public ElledorSortPage()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
