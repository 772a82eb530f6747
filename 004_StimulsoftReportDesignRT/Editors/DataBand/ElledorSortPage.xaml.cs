/*
 * Lets the user edit a band component's sort levels as rows in a list, each row holding an
 * Asc/Desc choice and a dotted column path. The component's flat Sort array holds an order token
 * followed by path segments. On navigation the array is parsed into rows with relation names
 * turned into aliases, or rows are rebuilt from a snapshot kept in the editor page's shared states
 * slot 3. Add and remove buttons live in the editor page's panel while this page is shown. Each
 * add or remove turns the rows back into a token array through GetSort.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Design.RT.Wizards;

namespace Stimulsoft.Report.Design.RT.Editors.DataBand
{
	internal sealed partial class ElledorSortPage: IElledorEditorPage
    {
        #region Fields
        private ElledorBandPage editorPage;
        private ElledorDesignerControl designerControl;
        private Report.Components.ElledorComponent component;
        /// <summary>
        /// These localized strings are the combo items and are also compared against the selected
        /// item in SetSorts to tell ascending from descending.
        /// </summary>
        private readonly string Asc = ElledorLocalization.Get("FormBand", "Ascending", true);
        private readonly string Desc = ElledorLocalization.Get("FormBand", "Descending", true);
        private ElledorAppBarButton buttonAddLevel;
        private ElledorAppBarButton buttonRemoveLevel;
        /// <summary>
        /// Flat token array: an "ASC" or "DESC" token starts each level, followed by its path
        /// segments.
        /// </summary>
        private string[] Sort;
        /// <summary>
        /// Stays null unless the component implements IElledorDataSource; relation names are only
        /// mapped when it is set.
        /// </summary>
        private ElledorDataSource DataSource;
        private ElledorBusinessObject BusinessObject;
        #endregion

        #region ElledorEditorPage
		
        /// <summary>
        /// Snapshots each row's order index and expression text so unsaved edits survive leaving
        /// the page and coming back.
        /// </summary>
        public void SaveState()
        {
            var savedItems = new List<SaveItemHelper>(listBoxSorts.Items.Count);
            foreach (ElledorSortZoneControl item in listBoxSorts.Items)
            {
                savedItems.Add(new SaveItemHelper
                {
                    ComboBoxOrderSelectedIndex = item.comboBoxOrder.SelectedIndex,
                    TextBoxExpressionText = item.textBoxExpression.Text
                });
            }

            // Slot 3 of the editor page's shared states belongs to this page; a non-null value
            // there makes OnNavigatedTo restore from it instead of parsing Sort.
            editorPage.states[3] = savedItems;
        }
	    #endregion

	    #region Methods.Static
        /// <summary>
        /// The bracketed text marks the empty trailing row, and SetSorts skips any row whose text
        /// equals it.
        /// </summary>
        internal static string NoSort()
        { 
            return '[' + ElledorLocalization.Get("FormBand", "NoSort", true) + ']';
        }
	    #endregion

        #region Methods
        private void Localize()
        {
            AutomationProperties.SetName(buttonAddLevel, ElledorLocalization.GetEx("FormBand", "AddSort"));
            AutomationProperties.SetName(buttonRemoveLevel, ElledorLocalization.GetEx("FormBand", "RemoveSort"));
        }

        /// <summary>
        /// The parameter must be an object array ordered as editor page, designer control,
        /// component, and the component must implement IElledorSort or the casts throw.
        /// </summary>
        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            object[] args = (object[])e.Parameter;
            editorPage = (ElledorBandPage)args[0];
            designerControl = (ElledorDesignerControl)args[1];
            component = (Report.Components.ElledorComponent)args[2];
            Sort = ((Report.Components.IElledorSort)component).Sort;
            var dataSource = this.component as Report.Components.IElledorDataSource;
            if (dataSource != null)
                this.DataSource = dataSource.DataSource;

            var businessObject = this.component as Report.Components.IElledorBusinessObject;
            if (businessObject != null)
                this.BusinessObject = businessObject.BusinessObject;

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

            // The buttons are created anew on each navigation and removed again in
            // OnNavigatedFrom, so they do not pile up in the shared panel.
            editorPage.buttonsPanel.Children.Add(buttonAddLevel);
            editorPage.buttonsPanel.Children.Add(buttonRemoveLevel);

            editorPage.progressRing.Visibility = Visibility.Visible;
            editorPage.progressRing.IsActive = true;

            if (editorPage.states[3] != null)
            {
                await BuildSortInternalAsync();
            }
            else
            { 
                await BuildSortAsync();
            }


            editorPage.progressRing.Visibility = Visibility.Collapsed;
            editorPage.progressRing.IsActive = false;
            // The first row is selected, which makes the remove button visible through the
            // selection handler.
            listBoxSorts.SelectedIndex = 0;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            editorPage.buttonsPanel.Children.Remove(buttonRemoveLevel);
            editorPage.buttonsPanel.Children.Remove(buttonAddLevel);
            SaveState();
        }

        private async System.Threading.Tasks.Task BuildSortInternalAsync()
        {
            // Awaiting yields to the UI thread before rows are built, so the progress ring just
            // made visible can be drawn.
            await System.Threading.Tasks.Task.Delay(10);

            var savedItems = (List<SaveItemHelper>) editorPage.states[3];

            // Build items
            for (int i = 0, count = savedItems.Count; i < count; ++i)
            {
                var item = savedItems[i];

                // Restored rows include the saved no-sort placeholder, so no extra trailing row is
                // appended here.
                var sortZone = new ElledorSortZoneControl(designerControl, editorPage);
                sortZone.comboBoxOrder.Items.Add(Asc);
                sortZone.comboBoxOrder.Items.Add(Desc);
                sortZone.comboBoxOrder.SelectedIndex = item.ComboBoxOrderSelectedIndex;
                sortZone.textBoxExpression.Text = item.TextBoxExpressionText;

                listBoxSorts.Items.Add(sortZone);
            }

            CheckSortBy();
        }

        /// <summary>
        /// Example: ["ASC","Rel1","Name","DESC","Id"] gives j=1, then i stops at 2 because sort[3]
        /// is "DESC". The row becomes "Alias1.Name" ascending if Rel1 matches a parent relation.
        /// Then "Id" descending is added, then the placeholder row.
        /// </summary>
        private async System.Threading.Tasks.Task BuildSortAsync()
        {
            await System.Threading.Tasks.Task.Delay(10);
            string[] sort;
            if (Sort != null)
                sort = (string[])Sort.Clone();
            else sort = new string[0];

            if (sort.Length > 0)
                for (var i = 0; i < sort.Length;)
                {
                    var asc = sort[i++] == "ASC";
                    var j = i;
                    var dataSource = DataSource;

                    // With neither a data source nor a business object, parsing stops and only the
                    // placeholder row is added.
                    if (DataSource == null && BusinessObject == null)
                        break;

                    if (dataSource != null)
                        while (i < sort.Length - 1 && sort[i + 1] != "ASC" && sort[i + 1] != "DESC")
                        {
                            // Each segment except the last in its level is looked up among the
                            // current source's parent relations. A match is swapped for its alias
                            // and the walk moves to the parent source for the next segment.
                            if (!sort[i].StartsWith("{", StringComparison.CurrentCulture) || !sort[i].EndsWith("{", StringComparison.CurrentCulture))
                                foreach (var relation in dataSource.GetParentRelations())
                                {
                                    if (relation.NameInSource != sort[i])
                                        continue;

                                    sort[i] = relation.Alias;
                                    dataSource = relation.ParentSource;
                                    break;
                                }

                            i++;
                        }
                    else
                        while (i < sort.Length - 1 && sort[i + 1] != "ASC" && sort[i + 1] != "DESC")
                            i++;
                    // Joins segments j..i with dots. If an order token is the array's last
                    // element, j equals the length and the column stays empty.
                    var column = string.Empty;
                    if (j < sort.Length)
                        for (var n = j; n <= i; n++)
                        {
                            if (column.Length > 0)
                                column += '.';

                            column += sort[n];
                        }

                    i++;
                    AddLevel(column, asc ? 0 : 1);
                }

            // A trailing no-sort row is always appended so the user has a slot for a new level.
            AddLevel();
            CheckSortBy();
        }
        #endregion

        #region Methods.Utils
        private void AddLevel()
        {
            AddLevel(NoSort(), 0);
        }

        private void AddLevel(string column, int orderIndex)
        {
            var sortZone = new ElledorSortZoneControl(designerControl, editorPage);
            sortZone.comboBoxOrder.Items.Add(Asc);
            sortZone.comboBoxOrder.Items.Add(Desc);
            sortZone.textBoxExpression.Text = column;
            sortZone.comboBoxOrder.SelectedIndex = orderIndex;

            listBoxSorts.Items.Add(sortZone);
            listBoxSorts.SelectedIndex = listBoxSorts.Items.Count - 1;
        }

        /// <summary>
        /// The first row is labelled "Sort by" and every later one "Then by", so labels must be
        /// refreshed after any add or remove.
        /// </summary>
        private void CheckSortBy()
        {
            for (var i = listBoxSorts.Items.Count - 1; i >= 0; i--)
            {
                var sortZone = (ElledorSortZoneControl)listBoxSorts.Items[i];
                var key = i == 0 ? "SortBy" : "ThenBy";
                sortZone.labelSortBy.Text = ElledorLocalization.Get("FormBand", key, true); 
            }
        }

        /// <summary>
        /// Rebuilds the page's Sort field from the rows in list order, concatenating each row's
        /// tokens.
        /// </summary>
        private void SetSorts()
        {
            var sortList = new List<string>();
            foreach (ElledorSortZoneControl szc in listBoxSorts.Items)
            {
                if (szc.textBoxExpression.Text != NoSort())
                    sortList.AddRange(GetSort(szc.textBoxExpression.Text, (string)szc.comboBoxOrder.SelectedItem == Asc));
            }
            Sort = sortList.ToArray();
        }

        /// <summary>
        /// This reverses the parsing in BuildSortAsync. Example: "Alias1.Name" ascending with a
        /// matching relation gives ["ASC","Rel1","Name"].
        /// </summary>
        private string[] GetSort(string str, bool ascend)
        {
            var list = new List<string> {ascend ? "ASC" : "DESC"};
            // A braced expression is kept as one token after the order token, with no splitting or
            // relation lookup.
            if (str.StartsWith("{", StringComparison.CurrentCulture) && str.EndsWith("}", StringComparison.CurrentCulture))
            {
                list.Add(str);
                return list.ToArray();
            }

            var arr = str.Split('.');
            var dataSource = DataSource;
            if (arr.Length >= 2 && dataSource != null)
            {
                // The last segment is the column itself, so only the preceding ones are mapped
                // from alias back to relation name.
                for (var i = 0; i < arr.Length - 1; i++)
                {
                    var relations = dataSource.GetParentRelations();
                    foreach (var relation in relations)
                    {
                        if (relation.Alias != arr[i])
                            continue;
                        arr[i] = relation.NameInSource;
                        dataSource = relation.ParentSource;
                        break;
                    }
                }
            }
            list.AddRange(arr);

            return list.ToArray();
        }
        #endregion

        #region Handlers
        private void ButtonOpenClick(object sender, RoutedEventArgs e)
        {
            AddLevel();
            SetSorts();
            CheckSortBy();
        }

        /// <summary>
        /// Example: with three rows and the last selected, removal leaves two and index 2 steps
        /// back to 1. Removing the only row gives index -1, which clears the selection and hides
        /// this button.
        /// </summary>
        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            var index = listBoxSorts.SelectedIndex;
            listBoxSorts.Items.RemoveAt(index);
            if (index >= listBoxSorts.Items.Count)
                index--;

            if (index < listBoxSorts.Items.Count)
                listBoxSorts.SelectedIndex = index;

            SetSorts();
            CheckSortBy();
        }

        private void ListBoxSortsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The remove button is shown only while a row is selected, which keeps RemoveAt from
            // receiving -1.
            this.buttonRemoveLevel.Visibility = (listBoxSorts.SelectedItem != null).ToVisibility();
        }
        #endregion

        public ElledorSortPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds one row's state between navigations, since the row controls themselves are not
        /// kept.
        /// </summary>
        internal struct SaveItemHelper
        {
            public int ComboBoxOrderSelectedIndex;
            public string TextBoxExpressionText;
        }
    }
}
