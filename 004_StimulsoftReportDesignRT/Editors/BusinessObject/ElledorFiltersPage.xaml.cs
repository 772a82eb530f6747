/*
 * Edits a component's filter list inside a business-object editor, showing one filter zone control
 * per filter in a list box. On navigation it reads the parent page, designer control and component
 * from the navigation parameter, adds add and remove buttons to the parent's button panel, and
 * fills the list. The list is rebuilt from the component's own filters, unless the parent page's
 * third state slot is already set, in which case the snapshot this page wrote there earlier is
 * restored. Leaving the page removes the buttons and writes a new snapshot of every row and option
 * into that slot, so returning to the page keeps edits made here. The row count and the selection
 * decide whether the operation group, the filter-on group and the remove button are shown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Automation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Wizards;

namespace Stimulsoft.Report.Design.RT.Editors.BusinessObject
{
    internal sealed partial class ElledorFiltersPage : Page, IElledorEditorPage
    {
        #region Fields
        /// <summary>
        /// Parent editor. Its states array holds this page's snapshot at index 2, and its
        /// buttonsPanel hosts the two buttons below while this page is shown.
        /// </summary>
        private ElledorBusinessObjectPage editorPage;

        /// <summary>
        /// Passed to every filter zone control this page creates.
        /// </summary>
        private ElledorDesignerControl designerControl;

        /// <summary>
        /// Cast to IElledorFilter to read the filters that seed the list on a first visit.
        /// </summary>
        private ElledorComponent component;

        /// <summary>
        /// Created in code rather than markup, because it lives in the parent page's button panel,
        /// not in this page.
        /// </summary>
        private ElledorAppBarButton buttonAddLevel;

        /// <summary>
        /// Starts collapsed and is shown only while a row is selected.
        /// </summary>
        private ElledorAppBarButton buttonRemoveLevel;
        #endregion

        public ElledorFiltersPage()
        {
            this.InitializeComponent();

            // Runs before any rows exist, so the operation and filter-on groups start hidden.
            this.CheckState();
        }
        
        #region Methods
        /// <summary>
        /// Copies each row's control values into a SaveItemHelper in list order, so
        /// BuildFiltersInternalAsync can rebuild the rows in the same order. Needs editorPage,
        /// which OnNavigatedTo sets.
        /// </summary>
        public void SaveState()
        {
            var filters = new List<ElledorBandPage.SaveItemHelper>(this.listBoxFilters.Items.Count);

            foreach (ElledorFilterZoneControl item in this.listBoxFilters.Items)
            {
                // The condition is stored as the integer value of the condition enum parsed from
                // the selected text, not as a combo box index; the restore path converts it back
                // to text.
                var filter = new ElledorBandPage.SaveItemHelper
                {
                    ComboBoxItemSelectedIndex = item.comboBoxItem.SelectedIndex,
                    ComboBoxDataTypeSelectedIndex = item.comboBoxDataType.SelectedIndex,
                    ComboBoxConditionSelectedIndex = (int)ElledorFilterHelper.ConvertStringToCondition((string)item.comboBoxCondition.SelectedItem),
                    ComboBoxBooleanSelectedIndex = item.comboBoxBoolean.SelectedIndex,
                    TextBoxColumnRunText = item.textBoxColumnRun.Text,
                    DtpValue1Text = item.dtpValue1.Text,
                    DtpValue2Text = item.dtpValue2.Text,
                    TbExpressionText = item.tbExpression.Text,
                    TbValue1Text = item.tbValue1.Text,
                    TbValue2Text = item.tbValue2.Text,
                    ComboBoxBooleanVisibility = item.comboBoxBoolean.Visibility
                };

                filters.Add(filter);
            }

            // Slot 2 is the same slot OnNavigatedTo checks to choose between restoring and
            // rebuilding.
            this.editorPage.states[2] = new ElledorBandPage.SaveHelper
            {
                RadioButtonAndIsChecked = this.radioButtonAnd.IsChecked,
                RadioButtonOrIsChecked = this.radioButtonOr.IsChecked,
                CheckBoxFilterOnIsChecked = this.checkBoxFilterOn.IsChecked,
                Items = filters
            };
        }

        /// <summary>
        /// Placeholder column text that AddLevel puts in a row whose filter has no column.
        /// </summary>
        internal static string NoFilter()
        {
            return "[" + ElledorLocalization.Get("Report", "No", true) + "]";
        }

        private void Localize()
        {
            // The buttons show glyphs only, so their readable names are supplied as automation
            // properties.
            AutomationProperties.SetName(this.buttonAddLevel, ElledorLocalization.GetEx("FormBand", "AddFilter", 0));
            AutomationProperties.SetName(this.buttonRemoveLevel, ElledorLocalization.GetEx("FormBand", "RemoveFilter", 0));
            
            this.radioButtonAnd.Content = ElledorLocalization.Get("Report", "FilterAnd", true);
            this.radioButtonOr.Content = ElledorLocalization.Get("Report", "FilterOr", true);
            this.checkBoxFilterOn.Content = ElledorLocalization.Get("PropertyMain", "FilterOn", true);
        }
        #endregion

        /// <summary>
        /// The parameter must be an object array holding the parent page, designer control and
        /// component at indexes 0, 1 and 2; any other shape fails on the casts.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            var parameters = (object[])e.Parameter;

            this.editorPage = (ElledorBusinessObjectPage)parameters[0];
            this.designerControl = (ElledorDesignerControl)parameters[1];
            this.component = (ElledorComponent)parameters[2];
            
            this.buttonAddLevel = new ElledorAppBarButton
            {
                Margin = new Thickness(50, 0, 10, 0),
                Content = "\xE109"
            };

            this.buttonRemoveLevel = new ElledorAppBarButton
            {
                Content = "\xE106",
                Visibility = Visibility.Collapsed
            };

            this.buttonAddLevel.Click += this.ButtonOpenClick;
            this.buttonRemoveLevel.Click += this.ButtonRemoveClick;

            this.Localize();

            // Added to the parent's panel and removed again in OnNavigatedFrom, so the buttons
            // appear only while this page is shown.
            this.editorPage.buttonsPanel.Children.Add(this.buttonAddLevel);
            this.editorPage.buttonsPanel.Children.Add(this.buttonRemoveLevel);

            // Shown while the list is built. Both build methods first await a short delay, which
            // lets the ring appear before rows are added.
            var progress = new ProgressRing
            {
                Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"]
            };

            this.rootGrid.Children.Add(progress);

            // A non-null slot means the page was visited before, so the saved snapshot takes
            // priority over the component's filters.
            if (this.editorPage.states[2] != null)
            {
                await this.BuildFiltersInternalAsync();
            }
            else
            {
                await this.BuildFiltersAsync(((IElledorFilter)this.component).Filters);
            }

            progress.IsActive = false;

            this.rootGrid.Children.Remove(progress);            
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Both buttons are taken out before saving, so the parent's panel no longer holds this
            // page's buttons once it has been left.
            this.editorPage.buttonsPanel.Children.Remove(this.buttonRemoveLevel);
            this.editorPage.buttonsPanel.Children.Remove(this.buttonAddLevel);

            this.SaveState();
        }

        /// <summary>
        /// Restores the option states and rows from the snapshot SaveState stored.
        /// </summary>
        private async Task BuildFiltersInternalAsync()
        {
            await Task.Delay(10);

            var save = (ElledorBandPage.SaveHelper)this.editorPage.states[2];

            this.radioButtonAnd.IsChecked = save.RadioButtonAndIsChecked;
            this.radioButtonOr.IsChecked = save.RadioButtonOrIsChecked;
            this.checkBoxFilterOn.IsChecked = save.CheckBoxFilterOnIsChecked;

            for (int index = 0; index < save.Items.Count; index++)
            {
                var filter = save.Items[index];

                var firstFilterLevel = new ElledorFilterZoneControl(this.designerControl, this.editorPage);
                
                // Item and data type are restored by index. The condition goes from the stored
                // enum value back to display text, matching how SaveState encoded it.
                firstFilterLevel.comboBoxItem.SelectedIndex = filter.ComboBoxItemSelectedIndex;
                firstFilterLevel.comboBoxDataType.SelectedIndex = filter.ComboBoxDataTypeSelectedIndex;
                firstFilterLevel.SetComboBoxSelectedItem(firstFilterLevel.comboBoxCondition, ElledorFilterHelper.ConvertConditionToString(ElledorFilterHelper.ConvertStringToCondition(filter.ComboBoxConditionSelectedIndex)));
                firstFilterLevel.comboBoxBoolean.SelectedIndex = filter.ComboBoxBooleanSelectedIndex;
                firstFilterLevel.textBoxColumnRun.Text = filter.TextBoxColumnRunText;
                firstFilterLevel.dtpValue1.Text = filter.DtpValue1Text;
                firstFilterLevel.dtpValue2.Text = filter.DtpValue2Text;
                firstFilterLevel.tbExpression.Text = filter.TbExpressionText;
                firstFilterLevel.tbValue1.Text = filter.TbValue1Text;
                firstFilterLevel.tbValue2.Text = filter.TbValue2Text;

                // Rows are added without selecting one, so the remove button keeps its collapsed
                // state.
                this.listBoxFilters.Items.Add(firstFilterLevel);                
            }

            this.CheckState();
        }

        /// <summary>
        /// Builds one row per component filter, turning enum values into the localized text the
        /// combo boxes display.
        /// </summary>
        private async Task BuildFiltersAsync(IEnumerable<ElledorFilter> filters)
        {
            await Task.Delay(10);

            foreach (var filter in filters)
            {
                string column = filter.Column;

                string expression = (string)filter.Expression;
                string value1 = filter.Value1;
                string value2 = filter.Value2;

                // Trims the expression, then strips at most one brace at each end. For example, "
                // {Total} " trims to "{Total}", then becomes "Total}", then "Total".
                expression = expression.Trim();
                if (expression.StartsWith("{", StringComparison.Ordinal)) expression = expression.Substring(1);
                if (expression.EndsWith("}", StringComparison.Ordinal)) expression = expression.Substring(0, expression.Length - 1);
                
                string itemString = null;

                // Only Value and Expression give a localization key; for any other item kind
                // itemString stays null.
                switch (filter.Item)
                {
                    case ElledorFilterItem.Value:
                        itemString = "ElledorFilterItemValue";
                        break;

                    case ElledorFilterItem.Expression:
                        itemString = "ElledorFilterItemExpression";
                        break;
                }

                var item = ElledorLocalization.Get("PropertyEnum", itemString, true);
                var condition = ElledorFilterHelper.ConvertConditionToString(filter.Condition);
                var dataType = ElledorFilterHelper.ConvertDataTypeToString(filter.DataType);

                this.AddLevel(item, condition, column, value1, value2, dataType, expression);                
            }
        }

        /// <summary>
        /// Default new row: Value item, EqualTo condition, String data type, with empty column,
        /// values and expression; the empty column becomes the NoFilter placeholder.
        /// </summary>
        private void AddLevel()
        {
            this.AddLevel(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue", true),
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo", true),
                string.Empty,
                string.Empty,
                string.Empty,
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString", true),
                string.Empty);
        }

        /// <summary>
        /// Shared by both build paths. Values arrive as display text and are matched against combo
        /// box entries by SetComboBoxSelectedItem.
        /// </summary>
        private void AddLevel(string item, string condition, string column, string value1, string value2, string dataType, string expression)
        {
            var firstFilterLevel = new ElledorFilterZoneControl(this.designerControl, this.editorPage);

            firstFilterLevel.SetComboBoxSelectedItem(firstFilterLevel.comboBoxItem, item);

            if (string.IsNullOrEmpty(column))
                column = NoFilter();

            firstFilterLevel.textBoxColumnRun.Text = column;

            firstFilterLevel.tbExpression.Text = expression;

            firstFilterLevel.SetComboBoxSelectedItem(firstFilterLevel.comboBoxCondition, condition);
            firstFilterLevel.SetComboBoxSelectedItem(firstFilterLevel.comboBoxDataType, dataType);

            // The data type is compared as localized text. A DateTime row puts its values in the
            // date pickers, and any other type puts them in the text boxes. Value1 is also offered
            // to the boolean combo box, which covers boolean filters.
            if (dataType == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime", true))
            {
                firstFilterLevel.dtpValue1.Text = value1;
                firstFilterLevel.dtpValue2.Text = value2;
            }
            else
            {
                firstFilterLevel.tbValue1.Text = value1;

                firstFilterLevel.SetComboBoxSelectedItem(firstFilterLevel.comboBoxBoolean, value1);

                firstFilterLevel.tbValue2.Text = value2;
            }

            this.listBoxFilters.Items.Add(firstFilterLevel);
            // Selecting the new last row makes SelectedItem non-null, which is what
            // ListBoxFiltersSelectionChanged uses to show the remove button.
            this.listBoxFilters.SelectedIndex = this.listBoxFilters.Items.Count - 1;

            this.CheckState();
        }

        /// <summary>
        /// The And/Or group matters only when there are two or more rows, while the filter-on group
        /// needs at least one. For example, with one row the operation group is hidden and the
        /// filter-on group is shown.
        /// </summary>
        private void CheckState()
        {
            this.groupBoxOperation.Visibility = (this.listBoxFilters.Items.Count > 1).ToVisibility();
            this.groupBoxFilterOn.Visibility = (this.listBoxFilters.Items.Count > 0).ToVisibility();
        }

        private void ButtonOpenClick(object sender, RoutedEventArgs e)
        {
            this.AddLevel();
        }

        /// <summary>
        /// Removes the selected row. The selection then moves to the row that took its place, or to
        /// the new last row when the last one was removed.
        /// </summary>
        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            int index = this.listBoxFilters.SelectedIndex;

            this.listBoxFilters.Items.RemoveAt(index);

            // Example: with three rows, removing index 2 leaves two rows, so index drops to 1 and
            // the new last row is selected.
            if (index >= this.listBoxFilters.Items.Count) index--;
            if (index < this.listBoxFilters.Items.Count)
                this.listBoxFilters.SelectedIndex = index;

            this.CheckState();
        }

        /// <summary>
        /// Keeps the remove button visible only while a row is selected, including after removals
        /// and additions.
        /// </summary>
        private void ListBoxFiltersSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.buttonRemoveLevel.Visibility = (this.listBoxFilters.SelectedItem != null).ToVisibility();
        }
    }
}
