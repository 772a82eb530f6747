/*
 * Edits one filter rule for a band editor page. The constructor fills the combo boxes with
 * localized entries in a fixed order, and the selection handlers read those entries back by index
 * to choose which value editors to show. Switching between a plain value and an expression calls
 * the condition handler directly, and that handler settles the final visibility of the text boxes,
 * date pickers, boolean combo and "and" label. The data-type handler rebuilds the condition list
 * for the chosen type and keeps the previous condition when it still fits. The edit buttons open
 * an expression editor through the designer control and then refresh its dictionary panel.
 */
#region Using directives

using System;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Base.RT.Extensions;

#endregion

namespace Stimulsoft.Report.Design.RT.Wizards
{
    internal sealed partial class ElledorFilterZoneControl
    {
        #region Fields

        /// <summary>
        /// Builds the expression editors and gives access to the dictionary panel service that is
        /// refreshed after each edit; null when created in the XAML designer.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;
        /// <summary>
        /// Supplies the current data source or business object that limits the column editor's
        /// dictionary; null in the XAML designer.
        /// </summary>
        private readonly IElledorBandEditorPage bandEditorPage;

        #endregion

		#region Constructor

        public ElledorFilterZoneControl(ElledorDesignerControl designerControl, IElledorBandEditorPage bandEditorPage)
		{
            InitializeComponent();
            

            // Returning here leaves both fields null and every combo box empty, so the designer
            // preview never reaches localization.
            if (DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;
            this.bandEditorPage = bandEditorPage;
            this.Localize();
            // Must run after Localize, because the boolean combo has no items before then; index 0
            // is "true".
            this.comboBoxBoolean.SelectedIndex = 0;
		}

		#endregion

		#region Methods

        /// <summary>
        /// The order of each group of Add calls fixes the indices the handlers test. For
        /// comboBoxItem, 0 is value and 1 is expression. For the data type, 0 is string, 1 numeric,
        /// 2 date-time, 3 boolean and 4 expression. The full list of twelve conditions is only the
        /// starting set; the data-type handler rebuilds it.
        /// </summary>
        private void Localize()
        {
            comboBoxBoolean.Items.Add("true");
            comboBoxBoolean.Items.Add("false");

            comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue"));
            comboBoxItem.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression"));

            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBetween"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotBetween"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
            comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));

            comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString"));
            comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeNumeric"));
            comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"));
            comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean"));
            comboBoxDataType.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeExpression"));
        }

        
		/// <summary>
		/// Selects the first item whose text exactly equals the given text. If nothing matches, the
		/// current selection stays as it was. Every item is cast to string, so the combo may hold
		/// only strings.
		/// </summary>
		internal void SetComboBoxSelectedItem(ElledorComboBox comboBox, string text)
		{
			for (var index = 0; index < comboBox.Items.Count; index++)
			{
				var item = (string)comboBox.Items[index];
				if (item == text)
				{
					comboBox.SelectedIndex = index;
					break;
				}
			}
		}

		private void ComboBoxItemSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Any index other than 0, including -1 for no selection, counts as expression mode for
			// the visibilities below.
			var isValue = this.comboBoxItem.SelectedIndex == 0;
			var expressionVisibility = !isValue ? Visibility.Visible : Visibility.Collapsed;
		    var valueVisibility = isValue.ToVisibility();

            this.tbExpression.Visibility = expressionVisibility;
            this.tbExpression.ShowEditButton = expressionVisibility;
			this.tbValue1.Visibility = valueVisibility;
			// The second value box follows the expression flag here, but the condition handler
			// called at the end sets both value boxes again from the item mode and data type.
			this.tbValue2.Visibility = expressionVisibility;
			this.tbValue1.ShowEditButton = valueVisibility;
			this.tbValue2.ShowEditButton = expressionVisibility;
			this.textBoxColumnRun.Visibility = valueVisibility;
			this.comboBoxCondition.Visibility = valueVisibility;
			this.labelColumn.Visibility = valueVisibility;

			// Passes the same arguments on so the condition handler can settle the data type row
			// and the value editors for the new mode.
			ComboBoxConditionSelectionChanged(sender, e);
		}

		private void ComboBoxDataTypeSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Index 4 is the expression entry in Localize's data type list, so the value boxes
			// show their edit buttons only for that type until the condition handler sets them
			// again.
			var isBoolean = this.comboBoxDataType.SelectedIndex == 4;
			var isBooleanVisibility = isBoolean.ToVisibility();

			this.tbValue1.ShowEditButton = isBooleanVisibility;
			this.tbValue2.ShowEditButton = isBooleanVisibility;

			// The condition text is saved before Clear so the same condition can be selected again
			// if it survives the rebuild.
			var selectedItem = this.comboBoxCondition.SelectedItem != null ? (string)this.comboBoxCondition.SelectedItem : string.Empty;
			this.comboBoxCondition.Items.Clear();

		    comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
		    comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));

			// Range and ordering conditions are added for numeric, date-time, expression and an
			// unselected type (-1), but never for string or boolean.
			if (this.comboBoxDataType.SelectedIndex != 0 && this.comboBoxDataType.SelectedIndex != 3)
            {
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBetween"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotBetween"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
			}

            // Text matching conditions apply to the string type only.
            if (this.comboBoxDataType.SelectedIndex == 0)
            {
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
                comboBoxCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));
            }

			// The earlier selection is restored by its text. For example, with Numeric and Between
			// selected, switching to String removes Between, so the fallback below selects
			// EqualTo.
			foreach (string item in comboBoxCondition.Items)
			{
				if (item == selectedItem)
				{
					this.comboBoxCondition.SelectedItem = selectedItem;
					return;
				}
			}

			// Index 0 is always EqualTo, because it is added first whatever the type.
			this.comboBoxCondition.SelectedIndex = 0;
		}

		private void ComboBoxConditionSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The condition is recovered from the displayed localized text, so the list entries
			// must match what the helper expects.
			var condition = ElledorFilterHelper.ConvertStringToCondition((string)this.comboBoxCondition.SelectedItem);
			// Between and NotBetween need a lower and an upper bound, so a second editor and the
			// "and" label are shown.
			var isDoubleValues = condition == Report.Components.ElledorFilterCondition.Between || condition == Report.Components.ElledorFilterCondition.NotBetween;

			// Expression mode hides the whole data type row and every value editor; tbExpression's
			// visibility is left as the item handler set it.
			if (this.comboBoxItem.SelectedIndex == 1)
			{
                this.comboBoxDataType.Visibility = Visibility.Collapsed;
				this.labelDataType.Visibility = Visibility.Collapsed;
                this.tbValue1.Visibility = Visibility.Collapsed;
                this.tbValue2.Visibility = Visibility.Collapsed;
                this.tbValue1.ShowEditButton = Visibility.Collapsed;
                this.tbValue2.ShowEditButton = Visibility.Collapsed;
                this.dtpValue1.Visibility = Visibility.Collapsed;
                this.dtpValue2.Visibility = Visibility.Collapsed;
                this.lbAnd.Visibility = Visibility.Collapsed;
                this.comboBoxBoolean.Visibility = Visibility.Collapsed;
			}
			else
			{
                this.comboBoxDataType.Visibility = Visibility.Visible;
				this.labelDataType.Visibility = Visibility.Visible;

				// Date-time uses date pickers instead of text boxes. For example, Between shows
				// dtpValue1, the "and" label and dtpValue2.
				if (this.comboBoxDataType.SelectedIndex == 2)//Date-Time
				{
				    var doubleVisibility = isDoubleValues.ToVisibility();

                    this.dtpValue1.Visibility = Visibility.Visible;
                    this.dtpValue2.Visibility = doubleVisibility;
                    this.lbAnd.Visibility = doubleVisibility;

                    this.tbValue1.Visibility = Visibility.Collapsed;
                    this.tbValue2.Visibility = Visibility.Collapsed;
                    this.tbValue1.ShowEditButton = Visibility.Collapsed;
                    this.tbValue2.ShowEditButton = Visibility.Collapsed;
                    this.comboBoxBoolean.Visibility = Visibility.Collapsed;
				}
				else if (this.comboBoxDataType.SelectedIndex == 3)//Boolean
				{
                    this.tbValue1.Visibility = Visibility.Collapsed;
				    this.tbValue2.Visibility = Visibility.Collapsed;
                    this.tbValue1.ShowEditButton = Visibility.Collapsed;
                    this.tbValue2.ShowEditButton = Visibility.Collapsed;

                    this.lbAnd.Visibility = Visibility.Collapsed;
                    this.dtpValue1.Visibility = Visibility.Collapsed;
                    this.dtpValue2.Visibility = Visibility.Collapsed;

                    this.comboBoxBoolean.Visibility = Visibility.Visible;
				}
				else
				{
				    // String, numeric, expression and unselected types use text boxes with edit
				    // buttons, and the second box appears only for a range. For example, Numeric
				    // with Between shows tbValue1, "and" and tbValue2.
				    var doubleVisibility = isDoubleValues.ToVisibility();

                    this.tbValue1.Visibility = Visibility.Visible;
                    this.tbValue2.Visibility = doubleVisibility;
                    this.tbValue1.ShowEditButton = Visibility.Visible;
                    this.tbValue2.ShowEditButton = doubleVisibility;

                    this.lbAnd.Visibility = doubleVisibility;
                    this.dtpValue1.Visibility = Visibility.Collapsed;
                    this.dtpValue2.Visibility = Visibility.Collapsed;

                    this.comboBoxBoolean.Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// An async void event handler that edits the clicked box. Its dictionary is limited to the
		/// band editor page's current data source or business object.
		/// </summary>
		private async void TextBoxColumnRunEditorButtonClick(object sender, EventArgs e)
		{
			var textEditor = new ElledorTextEditorForEditableTextBox(this.designerControl, sender, null, true);
			textEditor.SpecifiedDataSourceAndBusinessObject = this.bandEditorPage.CurrentDataSourceOrBusinessObject;
			textEditor.Start(Panels.ElledorDictionaryPanelService.DictBuildType.OnlySpecifiedDataSourceAndBusinessObject, true, ElledorLocalization.Get("DesignerRT", "EditExpression"));
            // The dictionary panel's current element is refreshed only after Start returns.
            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
	    }

		private async void TextBoxExpressionButtonClick(object sender, EventArgs e)
		{
			// The cast throws if this handler is wired to anything other than an editable text
			// box.
			var editor = (ElledorEditableTextBox)sender;
			var textEditor = new ElledorTextEditorForEditableTextBox(this.designerControl, editor, null, false);
			// Unlike the column editor, this offers the whole dictionary.
			textEditor.Start(Panels.ElledorDictionaryPanelService.DictBuildType.All, true, ElledorLocalization.Get("DesignerRT", "EditExpression"));
			await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
	    }

		#endregion
    }
}
