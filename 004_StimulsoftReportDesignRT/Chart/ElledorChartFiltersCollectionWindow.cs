/*
 * Edits a chart series' filter collection through a dialog that shows each filter as an editable
 * row in a list box. The constructor turns every existing filter into a row: the item enum becomes
 * localized text, and the condition and data type become strings through the filter helper. Add
 * and Remove change only the list. On OK the collection is cleared and rebuilt from the rows by
 * mapping the displayed text back to enum values. Cancel closes without touching the collection.
 * Building and saving both use the same series and collection references.
 */
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using System;
using Stimulsoft.Report.Chart;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.RT.Extensions;
using Windows.ApplicationModel;
using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml.Automation;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorChartFiltersCollectionWindow : ElledorWindow
    {
        /// <summary>
        /// Handed to every row control so each row can be built for this series.
        /// </summary>
        private readonly ElledorSeries series;

        /// <summary>
        /// Edited in place: it is read in Build and cleared and refilled in AddFilters, so the
        /// caller sees the changes through its own reference.
        /// </summary>
        private readonly ElledorChartFiltersCollection filters;
        
        public ElledorChartFiltersCollectionWindow(ElledorSeries series, ElledorChartFiltersCollection filters)
        {
            this.InitializeComponent();
            // In design mode the fields stay unset and no rows are built, so only the XAML layout
            // appears.
            if (DesignMode.DesignModeEnabled)
                return;

            this.HasHelpButton = true;
            this.series = series;
            this.filters = filters;

            this.Localize();
            // Must run after the fields are assigned, because Build reads filters and AddLevel
            // reads series.
            this.Build();
        }

        private void Localize()
        {
            this.Title = ElledorLocalization.Get("Chart", "ChartFiltersCollectionForm");

            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
            AutomationProperties.SetName(this.buttonAdd, ElledorLocalization.GetEx("Chart", "AddFilter"));
            AutomationProperties.SetName(this.buttonRemove, ElledorLocalization.GetEx("Chart", "RemoveFilter"));
        }

        private void Build()
        {
            foreach (ElledorChartFilter filter in this.filters)
            {
                string item = null;
                // A value that matches none of these cases leaves item null, and the row gets null
                // item text.
                switch (filter.Item)
                {
                    case ElledorFilterItem.Value:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue");
                        break;

                    case ElledorFilterItem.ValueEnd:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueEnd");
                        break;

                    case ElledorFilterItem.Argument:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument");
                        break;

                    case ElledorFilterItem.Expression:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression");
                        break;

                    case ElledorFilterItem.Open:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueOpen");
                        break;

                    case ElledorFilterItem.Close:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueClose");
                        break;

                    case ElledorFilterItem.Low:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueLow");
                        break;

                    case ElledorFilterItem.High:
                        item = ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueHigh");
                        break;
                }
                string condition = ElledorFilterHelper.ConvertConditionToString(filter.Condition);
                string type = ElledorFilterHelper.ConvertDataTypeToString(filter.DataType);

                // The row arguments run item, condition, data type, value, which differs from the
                // ElledorChartFilter constructor order used in AddFilters.
                this.AddLevel(item, condition, type, filter.Value);
            }
        }

        private void AddLevel(string item, string condition, string dataType, string value)
        {
            ElledorChartFilterZoneControl control = new ElledorChartFilterZoneControl(this.series, item, condition, dataType, value);
            this.listBoxFilters.Items.Add(control);
            // Selecting the newest row raises FiltersSelectionChanged, which shows the Remove
            // button; after Build the last filter ends up selected.
            this.listBoxFilters.SelectedIndex = this.listBoxFilters.Items.Count - 1;
        }

        private void AddFilters()
        {
            // The rows are the complete new state, so a filter whose row was removed is dropped,
            // and filters are re-added in list order.
            this.filters.Clear();

            foreach (ElledorChartFilterZoneControl control in this.listBoxFilters.Items)
            {
                // Rows are matched by localized display text, so the strings must be the same ones
                // used in Build and ButtonAddClick. Text that matches nothing falls back to
                // Argument.
                ElledorFilterItem item = ElledorFilterItem.Argument;
                if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"))
                    item = ElledorFilterItem.Value;

                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueEnd"))
                    item = ElledorFilterItem.ValueEnd;

                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument"))
                    item = ElledorFilterItem.Argument;

                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression"))
                    item = ElledorFilterItem.Expression;

                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueOpen"))
                    item = ElledorFilterItem.Open;

                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueClose"))
                    item = ElledorFilterItem.Close;

                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueLow"))
                    item = ElledorFilterItem.Low;

                else if (control.comboBoxItem.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueHigh"))
                    item = ElledorFilterItem.High;

                ElledorFilterCondition condition = ElledorFilterHelper.ConvertStringToCondition(control.comboBoxCondition.SelectedItem.ToString());
                ElledorFilterDataType type = ElledorFilterHelper.ConvertStringToDataType(control.comboBoxDataType.SelectedItem.ToString());

                // For DateTime filters the value comes from the date picker and is formatted as a
                // culture-dependent short date. Every other type takes the raw text box content.
                string value = type == ElledorFilterDataType.DateTime ?
                    control.dataPickerValue.CurrentlySelectedDate.ToShortDateString() :
                    control.textBoxValue.Text;

                // The constructor order here is item, type, condition, value.
                this.filters.Add(new ElledorChartFilter(item, type, condition, value));
            }
        }

        #region Event Handlers
        protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            // Opens the help topic on series filters. The method is async void because it is an
            // event handler.
            await Report.RT.HelpOnline.ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_charts_series_filters.htm");
        }

        private void ButtonAddClick(object sender, RoutedEventArgs e)
        {
            // A new row defaults to Argument, equal-to, String and an empty value. These texts
            // must match what AddFilters and the helper convert back.
            this.AddLevel(
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument"),
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"),
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"),
                string.Empty);
        }

        private void ButtonRemoveClick(object sender, RoutedEventArgs e)
        {
            // Relies on a row being selected, which FiltersSelectionChanged ensures by showing
            // Remove only then.
            this.listBoxFilters.Items.RemoveAt(this.listBoxFilters.SelectedIndex);
            // Moves the selection to the first remaining row. When the list empties, nothing is
            // selected and Remove is hidden.
            if (this.listBoxFilters.Items.Count > 0)
                this.listBoxFilters.SelectedIndex = 0;
        }

        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            // The collection is rebuilt before the dialog result is set, so it is already updated
            // when the caller checks the result.
            this.AddFilters();
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // AddFilters is not called here, so the collection keeps its state from before the
            // dialog opened.
            this.Close();
        }

        private void FiltersSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Shows the Remove button only while a row is selected.
            this.buttonRemove.Visibility = (this.listBoxFilters.SelectedItem != null).ToVisibility();
        }
        #endregion
    }
}
