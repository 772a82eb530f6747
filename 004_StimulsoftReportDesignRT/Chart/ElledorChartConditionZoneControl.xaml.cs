/*
 * Edits one color condition zone of a chart series, made of an item, a comparison condition, a
 * data type, a value and a color. The constructor fills the combo boxes with localized strings and
 * restores the given settings, then hooks item and data type changes to Update. Update rebuilds
 * the condition list for the chosen data type and switches the value editor between a date picker
 * and a text box. All choices are matched as localized display text, so the strings passed in must
 * equal the current localization entries.
 */
using System;
using System.Globalization;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.RT.Helpers;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Design.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorChartConditionZoneControl
    {
        /// <summary>
        /// The item, condition and data type arguments are localized display strings. The value is
        /// plain text, or a date written in the default culture when the data type is DateTime.
        /// </summary>
        public ElledorChartConditionZoneControl(ElledorSeries series, Windows.UI.Color color, string item, string condition,
            string dataType, string value)
        {
            InitializeComponent();

            // In the XAML designer the control stops here, leaving the combo boxes empty and no
            // handlers attached.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            Localize();

            // Today's date is the default, so the picker still holds a date when the value is not
            // a date or does not parse.
            this.datePickerValue.CurrentlySelectedDate = DateTime.Now;

            this.colorBoxColor.SelectedBrush = new SolidColorBrush(color);

            // Financial series offer four price fields. Other series offer Value, plus End for
            // range series. Argument is always added last, so a range series gets Value, End,
            // Argument.
            if (series is IElledorFinancialSeries)
            {
                this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueOpen"));
                this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueClose"));
                this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueLow"));
                this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueHigh"));
            }
            else
            {
                this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"));
                if (series is IElledorRangeSeries) this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueEnd"));
            }

            this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument"));
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxItem, item);
            
            // The full condition list is loaded first so the stored condition can be selected
            // before Update trims the list to fit the data type.
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxCondition, condition);

            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"));
            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeNumeric"));
            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"));
            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean"));
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxDataType, dataType);

            // A date is parsed with ElledorCultureInfo.DefaultCulture, not the current culture. If
            // parsing fails, the picker keeps today's date and the text box stays empty.
            if (dataType == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"))
            {
                DateTime d;
                var res = DateTime.TryParse(value, ElledorCultureInfo.DefaultCulture, DateTimeStyles.None, out d);
                if (res) this.datePickerValue.CurrentlySelectedDate = d;
            }
            else
            {
                this.textBoxValue.Text = value;
            }

            // Update reads SelectedItem from all three combo boxes. Item, condition and data type
            // must therefore each match an entry added above. Update runs once before the handlers
            // are attached.
            this.Update();

            // Both combo boxes share one handler because Update handles item and data type changes
            // together.
            comboBoxItem.SelectionChanged += DataTypeSelectionChanged;
            comboBoxDataType.SelectionChanged += DataTypeSelectionChanged;
        }

        private void Localize()
        {
            this.labelCondition.Text = ElledorLocalization.Get("PropertyMain", "Condition");
            this.labelFieldIs.Text = ElledorLocalization.Get("PropertyMain", "FieldIs");
            this.labelDataType.Text = ElledorLocalization.Get("PropertyMain", "DataType");
            this.labelValue.Text = ElledorLocalization.Get("PropertyMain", "Value");
            this.labelColor.Text = ElledorLocalization.Get("PropertyMain", "Color");
        }

        /// <summary>
        /// Update must run after every item or data type change, because it rebuilds the condition
        /// entries.
        /// </summary>
        private void Update()
        {
            // Exactly one value editor is visible: the date picker for DateTime, the text box for
            // every other data type.
            this.datePickerValue.Visibility = (this.comboBoxDataType.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime")).ToVisibility();
            this.textBoxValue.Visibility = (this.comboBoxDataType.SelectedItem.ToString() != ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime")).ToVisibility();
            // Condition and data type can be edited only while the selected item is not the
            // localized expression entry.
            var res = this.comboBoxItem.SelectedItem.ToString() != ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression");
            this.comboBoxCondition.IsEnabled = res;
            this.comboBoxDataType.IsEnabled = res;

            // The current condition text is saved before Clear, because clearing the items drops
            // the selection.
            var sel = this.comboBoxCondition.SelectedItem.ToString();
            this.comboBoxCondition.Items.Clear();
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));

            // Numeric and DateTime add the four ordering comparisons. String adds the four text
            // matches. Boolean keeps only EqualTo and NotEqualTo.
            if (this.comboBoxDataType.SelectedItem.ToString() != ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString") &&
                this.comboBoxDataType.SelectedItem.ToString() != ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean"))
            {
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
            }
            if (this.comboBoxDataType.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"))
            {
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));
            }

            // The earlier condition is restored by its text. Suppose Containing was selected and
            // the data type changes from String to Numeric: no Containing entry is left, so the
            // next line selects index 0, EqualTo.
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxCondition, sel);

            if (this.comboBoxCondition.SelectedIndex == -1) this.comboBoxCondition.SelectedIndex = 0;
        }

        /// <summary>
        /// Any selection change in either combo box re-runs the full Update, which ignores the
        /// event arguments.
        /// </summary>
        private void DataTypeSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            this.Update();
        }
    }
}
