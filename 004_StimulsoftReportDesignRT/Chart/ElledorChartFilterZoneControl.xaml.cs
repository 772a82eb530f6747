/*
 * Provides a chart-series filter row in which the user picks the compared item, a condition, a
 * data type and a value. The constructor fills the three combo boxes with localized strings and
 * preselects the passed strings. It puts the value into either a date picker or a text box, then
 * runs Update once before wiring the selection handlers. Update is the single place that decides
 * which value editor is visible and which conditions are offered. All comparisons are against
 * localized display strings, so the item, condition and dataType arguments must be in that same
 * localized form.
 */
using System;
using Windows.ApplicationModel;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.Chart;
using Stimulsoft.Base.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorChartFilterZoneControl : Windows.UI.Xaml.Controls.UserControl
	{
		/// <summary>
		/// The item, condition and dataType strings are matched against the localized combo
		/// entries. For example, dataType must equal the localized "DateTime" text for the date
		/// picker path to be taken.
		/// </summary>
		public ElledorChartFilterZoneControl(ElledorSeries series, string item, string condition, string dataType, string value)
		{
			this.InitializeComponent();
			// At design time the method stops after the XAML is built, so no items, localization
			// or handlers are set up.
			if (DesignMode.DesignModeEnabled) return;

            // A financial series offers Open, Close, Low, High and Argument, five items, with no
            // Expression entry. Update's expression branch can therefore never disable the other
            // boxes for such a series.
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
                // Only a range series gets the extra end-value item. For a plain series the list
                // is Value, Expression, Argument, and for a range series it is Value, ValueEnd,
                // Expression, Argument.
                if (series is Stimulsoft.Report.Chart.IElledorRangeSeries)this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValueEnd"));
                this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression"));
		    }
            this.comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemArgument"));
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxItem, item);

            //Add condition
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

            //Add dataType
            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"));
            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeNumeric"));
            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"));
            this.comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean"));
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxDataType, dataType);

            // Only one editor receives the incoming value. With a DateTime type the text box stays
            // empty, and otherwise the date picker is left untouched.
            if (dataType == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"))
            {
                DateTime dt;
                // The string is parsed with the default culture rather than the current one. If
                // parsing fails, the picker keeps whatever date it already had.
                var res = DateTime.TryParse(value, ElledorCultureInfo.DefaultCulture, System.Globalization.DateTimeStyles.None, out dt);
                if (res)
                {
                    this.dataPickerValue.CurrentlySelectedDate = dt;
                }
            }
            else
		    {
                this.textBoxValue.Text = value; 
		    }

            this.Localize();
            this.Update();

            // The handlers are attached after the initial Update, so filling and preselecting the
            // boxes above does not trigger extra rebuilds. The item box reuses the data-type
            // handler because both selections affect Update. Condition changes are not handled
            // here.
            this.comboBoxItem.SelectionChanged += this.DataTypeSelectionChanged;
            this.comboBoxDataType.SelectionChanged += this.DataTypeSelectionChanged;
		}

		private void Localize()
		{
			this.labelCondition.Text = ElledorLocalization.Get("PropertyMain", "Condition");
            this.labelFieldIs.Text = ElledorLocalization.Get("PropertyMain", "FieldIs");
			this.labelDataType.Text = ElledorLocalization.Get("PropertyMain", "DataType");
			this.labelValue.Text = ElledorLocalization.Get("PropertyMain", "Value");
		}

		/// <summary>
		/// Reads SelectedItem of all three combo boxes, so each needs a selection before this runs.
		/// Besides showing the date picker or the text box, it rebuilds the condition list to fit
		/// the chosen data type.
		/// </summary>
		private void Update()
		{
            this.dataPickerValue.Visibility = (this.comboBoxDataType.SelectedItem.ToString() ==
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime")).ToVisibility();
            this.textBoxValue.Visibility = (this.comboBoxDataType.SelectedItem.ToString() !=
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime")).ToVisibility();

            //Disable dataType and condition for expression
            var buf = this.comboBoxItem.SelectedItem.ToString() != ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression");
            // Choosing Expression makes condition and data type inapplicable, so both boxes are
            // disabled. They still keep their selections.
            this.comboBoxCondition.IsEnabled = buf;
            this.comboBoxDataType.IsEnabled = buf;


            //Update all condition	
            string oldCondition = this.comboBoxCondition.SelectedItem.ToString();
            // The old condition is captured before this clear, because clearing drops the current
            // selection.
            this.comboBoxCondition.Items.Clear();
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            //Add numeric condition
            if (this.comboBoxDataType.SelectedItem.ToString() != ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString") &&
                this.comboBoxDataType.SelectedItem.ToString() != ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean"))
            {			    
                // These four comparisons are added for Numeric and DateTime only. Those types end
                // up with six conditions, while Boolean ends up with just EqualTo and NotEqualTo.
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
            }
            //Add string condition
            if (this.comboBoxDataType.SelectedItem.ToString() == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"))
            {			    
                // String gets the four text conditions instead of the ordering ones, also giving
                // six entries.
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
                this.comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));
            }
            //Try to set old condition
            foreach (string conditionItem in this.comboBoxCondition.Items)
            {
                // The old selection is restored only if it survives the rebuild. For example,
                // switching from String to Numeric with "Containing" selected finds no match, so
                // the selection falls back to index 0, which is EqualTo.
                if (conditionItem == oldCondition)
                {
                    this.comboBoxCondition.SelectedItem = oldCondition;
                    return;
                }
            }
            //Set first condition if old condition isn't in condition list
            this.comboBoxCondition.SelectedIndex = 0;
		}

		/// <summary>
		/// This handler is shared by the item and data-type boxes and ignores its arguments,
		/// re-running the whole Update on every change.
		/// </summary>
		private void DataTypeSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
		{
			this.Update();
		}
	}
}
