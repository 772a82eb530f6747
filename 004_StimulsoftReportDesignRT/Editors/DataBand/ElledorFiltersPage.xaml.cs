/*
 * Edits the filter list of a data band component as a page hosted inside a band editor page. On
 * navigation it reads the host, designer control and component from the navigation parameter, puts
 * its add and remove buttons on the host's button panel and shows the host's progress ring. It
 * then fills the list with one zone control per filter, either from a snapshot left in the host's
 * `states[4]` or from the component's `Filters`. On leaving, it takes its buttons off the panel
 * and writes a snapshot of every row and option back to `states[4]`, so a later visit rebuilds the
 * same rows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Windows.UI.Xaml.Controls;

using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Report.Design.RT.Wizards;

namespace Stimulsoft.Report.Design.RT.Editors.DataBand
{
    internal sealed partial class ElledorFiltersPage : Page, IElledorEditorPage
    {
        #region Fields
        /// <summary>
        /// Host page supplied through navigation; its `states`, `buttonsPanel` and `progressRing`
        /// are shared with it and stay unusable until `OnNavigatedTo` runs.
        /// </summary>
        ElledorBandPage editorPage;
        ElledorDesignerControl designerControl;
        ElledorComponent component;
        /// <summary>
        /// Created anew on every navigation to the page and removed from the host panel on leaving.
        /// </summary>
        ElledorAppBarButton buttonAddLevel;
        ElledorAppBarButton buttonRemoveLevel;
        #endregion

        #region Methods.Handlers
        public ElledorFiltersPage()
        {
            this.InitializeComponent();
            // The list is still empty here, so both option groups start hidden.
            this.CheckState();
        }

        /// <summary>
        /// Snapshots each row's combo indexes and texts plus the And/Or and filter-on options into
        /// the host's slot 4. The condition is stored as the numeric condition value converted from
        /// its displayed text, not as a combo index; `BuildFiltersInternalAsync` turns it back into
        /// text.
        /// </summary>
        public void SaveState()
        {
            var items = new List<ElledorBandPage.SaveItemHelper>(this.listBoxFilters.Items.Count);
            // The cast holds because the only code shown adding list items adds
            // `ElledorFilterZoneControl` instances.
            foreach (ElledorFilterZoneControl z in this.listBoxFilters.Items)
            {
                var state = new ElledorBandPage.SaveItemHelper()
                {
                    ComboBoxItemSelectedIndex = z.comboBoxItem.SelectedIndex,
                    ComboBoxDataTypeSelectedIndex = z.comboBoxDataType.SelectedIndex,
                    ComboBoxConditionSelectedIndex = (int)ElledorFilterHelper.ConvertStringToCondition((string)z.comboBoxCondition.SelectedItem),
                    ComboBoxBooleanSelectedIndex = z.comboBoxBoolean.SelectedIndex,

                    TextBoxColumnRunText = z.textBoxColumnRun.Text,
                    DtpValue1Text = z.dtpValue1.Text,
                    DtpValue2Text = z.dtpValue2.Text,
                    TbExpressionText = z.tbExpression.Text,
                    TbValue1Text = z.tbValue1.Text,
                    TbValue2Text = z.tbValue2.Text,

                    ComboBoxBooleanVisibility = z.comboBoxBoolean.Visibility
                };
                items.Add(state);
            }
            // A non-null slot 4 is what later makes `OnNavigatedTo` restore from this snapshot
            // instead of the component.
            this.editorPage.states[4] = new ElledorBandPage.SaveHelper()
            {
                RadioButtonAndIsChecked = this.radioButtonAnd.IsChecked,
                RadioButtonOrIsChecked = this.radioButtonOr.IsChecked,
                CheckBoxFilterOnIsChecked = this.checkBoxFilterOn.IsChecked,
                Items = items
            };
        }
        #endregion

        /// <summary>
        /// Wraps the localized word in square brackets; used as the column text when a row has no
        /// column.
        /// </summary>
        internal static string NoFilter()
        {
            return '[' + ElledorLocalization.Get("Report", "No") + ']';
        }

        private void Localize()
        {
            // The buttons show only glyphs, so automation names give them readable names.
            this.buttonAddLevel.SetValue(Windows.UI.Xaml.Automation.AutomationProperties.NameProperty, ElledorLocalization.GetEx("FormBand", "AddFilter"));
            this.buttonRemoveLevel.SetValue(Windows.UI.Xaml.Automation.AutomationProperties.NameProperty, ElledorLocalization.GetEx("FormBand", "RemoveFilter"));
            this.radioButtonAnd.Content = ElledorLocalization.Get("Report", "FilterAnd");
            this.radioButtonOr.Content = ElledorLocalization.Get("Report", "FilterOr");
            this.checkBoxFilterOn.Content = ElledorLocalization.Get("PropertyMain", "FilterOn");
        }

        /// <summary>
        /// `e.Parameter` must be an `object[]` holding the host page, designer control and
        /// component in that order; any other parameter makes `items` null and the index access
        /// throws.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            var items = e.Parameter as object[];

            this.editorPage = items[0] as ElledorBandPage;
            this.designerControl = items[1] as ElledorDesignerControl;
            this.component = items[2] as ElledorComponent;

            #region Buttons
            this.buttonAddLevel = new ElledorAppBarButton
            {
                Margin = new Windows.UI.Xaml.Thickness(50, 0, 10, 0),
                Content = "\uE109"
            };
            this.buttonRemoveLevel = new ElledorAppBarButton
            {
                Content = "\uE106",
                Visibility = Windows.UI.Xaml.Visibility.Collapsed
            };
            this.buttonAddLevel.Click += this.ButtonOpenClick;
            this.buttonRemoveLevel.Click += this.ButtonRemoveClick;

            // Must follow the button creation because it sets properties on both buttons.
            this.Localize();

            this.editorPage.buttonsPanel.Children.Add(this.buttonAddLevel);
            this.editorPage.buttonsPanel.Children.Add(this.buttonRemoveLevel);
            #endregion


            // The ring stays on across the awaited build and is turned off only after the rows
            // exist.
            this.editorPage.progressRing.Visibility = Windows.UI.Xaml.Visibility.Visible;
            this.editorPage.progressRing.IsActive = true;

            #region Filters
            // Slot 4 is filled only by `SaveState`, so an earlier visit's edits win over the
            // component's stored filters.
            if (this.editorPage.states[4] != null)
            {
                await this.BuildFiltersInternalAsync();
            }
            else
            {
                // The component must implement `IElledorFilter`, or this cast throws.
                await this.BuildFiltersAsync(((IElledorFilter)this.component).Filters);
            }
            #endregion

            this.editorPage.progressRing.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            this.editorPage.progressRing.IsActive = false;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Without this, each return to the page would add another pair of buttons to the
            // shared panel.
            this.editorPage.buttonsPanel.Children.Remove(this.buttonRemoveLevel);
            this.editorPage.buttonsPanel.Children.Remove(this.buttonAddLevel);

            this.SaveState();
        }

        private async Task BuildFiltersInternalAsync()
        {
            // Yields to the UI thread briefly so the just-shown progress ring can render before
            // rows are built.
            await Task.Delay(10);

            var state = (ElledorBandPage.SaveHelper)this.editorPage.states[4];

            this.radioButtonAnd.IsChecked = state.RadioButtonAndIsChecked;
            this.radioButtonOr.IsChecked = state.RadioButtonOrIsChecked;
            this.checkBoxFilterOn.IsChecked = state.CheckBoxFilterOnIsChecked;

            // Rows come back in saved order; unlike `AddLevel`, no row is selected and the option
            // groups are updated once at the end.
            for (int index = 0, count = state.Items.Count; index < count; ++index)
            {
                var item = state.Items[index];
                var filter = new ElledorFilterZoneControl(this.designerControl, this.editorPage);
                filter.comboBoxItem.SelectedIndex = item.ComboBoxItemSelectedIndex;
                filter.comboBoxDataType.SelectedIndex = item.ComboBoxDataTypeSelectedIndex;
                // The saved numeric condition is turned back into its display text, and the combo
                // is selected by that text.
                filter.SetComboBoxSelectedItem(filter.comboBoxCondition, ElledorFilterHelper.ConvertConditionToString(ElledorFilterHelper.ConvertStringToCondition(item.ComboBoxConditionSelectedIndex)));
                filter.comboBoxBoolean.SelectedIndex = item.ComboBoxBooleanSelectedIndex;

                filter.textBoxColumnRun.Text = item.TextBoxColumnRunText;
                filter.dtpValue1.Text = item.DtpValue1Text;
                filter.dtpValue2.Text = item.DtpValue2Text;
                filter.tbExpression.Text = item.TbExpressionText;
                filter.tbValue1.Text = item.TbValue1Text;
                filter.tbValue2.Text = item.TbValue2Text;

                this.listBoxFilters.Items.Add(filter);
            }
            this.CheckState();
        }

        /// <summary>
        /// Turns each stored filter into display strings and adds one row per filter through
        /// `AddLevel`, so the last filter ends up selected.
        /// </summary>
        private async Task BuildFiltersAsync(IEnumerable<ElledorFilter> filters)
        {
            await Task.Delay(10);

            foreach (var filter in filters)
            {
                var column = filter.Column;

                var expression = (string)filter.Expression;
                expression = expression.Trim();
                // Strips one outer brace pair after trimming, e.g. `  {Customers.Name} ` becomes
                // `Customers.Name`.
                if (expression.StartsWith("{", StringComparison.Ordinal)) expression = expression.Substring(1);
                if (expression.EndsWith("}", StringComparison.Ordinal)) expression = expression.Substring(0, expression.Length - 1);

                var value1 = filter.Value1;
                var value2 = filter.Value2;

                string reserv = null;
                // Only the Value and Expression items are mapped to a localization key.
                switch (filter.Item)
                {
                    case ElledorFilterItem.Value:
                        reserv = "ElledorFilterItemValue";
                        break;

                    case ElledorFilterItem.Expression:
                        reserv = "ElledorFilterItemExpression";
                        break;
                }

                var itemFilter = ElledorLocalization.Get("PropertyEnum", reserv);
                var condition = ElledorFilterHelper.ConvertConditionToString(filter.Condition);
                var dataType = ElledorFilterHelper.ConvertDataTypeToString(filter.DataType);

                this.AddLevel(itemFilter, condition, column, value1, value2, dataType, expression);
            }
        }

        /// <summary>
        /// Default new row: Value item, Equal To condition, String data type, and an empty column
        /// shown as the no-filter text.
        /// </summary>
        private void AddLevel()
        {
            this.AddLevel(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"),
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"),
                string.Empty,
                string.Empty,
                string.Empty,
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"),
                string.Empty);
        }

        /// <summary>
        /// Combos are chosen by localized display text, so `item`, `condition` and `dataType` must
        /// match the combo entries' text exactly.
        /// </summary>
        private void AddLevel(string item, string condition, string column, string value1, string value2, string dataType, string expression)
        {
            var z = new ElledorFilterZoneControl(this.designerControl, this.editorPage);

            z.SetComboBoxSelectedItem(z.comboBoxItem, item);

            // Null and empty columns both show the bracketed no-filter text.
            if (string.IsNullOrEmpty(column)) column = NoFilter();
            z.textBoxColumnRun.Text = column;

            z.tbExpression.Text = expression;

            z.SetComboBoxSelectedItem(z.comboBoxCondition, condition);

            z.SetComboBoxSelectedItem(z.comboBoxDataType, dataType);

            // Date-time filters keep their values in the date pickers; every other type uses the
            // text boxes.
            if (dataType == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"))
            {
                z.dtpValue1.Text = value1;
                z.dtpValue2.Text = value2;
            }
            else
            {
                z.tbValue1.Text = value1;
                // `value1` is also offered to the boolean combo, so a value matching one of its
                // entries preselects it.
                z.SetComboBoxSelectedItem(z.comboBoxBoolean, value1);
                z.tbValue2.Text = value2;
            }

            this.listBoxFilters.Items.Add(z);
            // Selecting the new row raises the list's selection change, which shows the remove
            // button.
            this.listBoxFilters.SelectedIndex = this.listBoxFilters.Items.Count - 1;
            this.CheckState();
        }

        /// <summary>
        /// With 0 rows both groups are hidden, with 1 row only the filter-on group shows, and with
        /// 2 or more rows the And/Or group shows too.
        /// </summary>
        private void CheckState()
        {
            this.groupBoxOperation.Visibility = (this.listBoxFilters.Items.Count > 1).ToVisibility();
            this.groupBoxFilterOn.Visibility = (this.listBoxFilters.Items.Count > 0).ToVisibility();
        }

        #region Handlers
        private void ButtonOpenClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.AddLevel();
        }

        private void ButtonRemoveClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Keeps the selection at the same position or the one before it: with 3 rows and index
            // 2 removed, count becomes 2, index drops to 1 and row 1 is selected.
            var index = this.listBoxFilters.SelectedIndex;
            this.listBoxFilters.Items.RemoveAt(index);
            // Removing the only row gives index -1, which is below the new count of 0, so the
            // selection is cleared.
            if (index >= this.listBoxFilters.Items.Count) index--;
            if (index < this.listBoxFilters.Items.Count) this.listBoxFilters.SelectedIndex = index;
            this.CheckState();
        }

        private void ListBoxFiltersSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The remove button is visible only while a row is selected, which keeps
            // `SelectedIndex` valid when `ButtonRemoveClick` runs.
            this.buttonRemoveLevel.Visibility = (this.listBoxFilters.SelectedItem != null).ToVisibility();
        }
        #endregion
    }
}
