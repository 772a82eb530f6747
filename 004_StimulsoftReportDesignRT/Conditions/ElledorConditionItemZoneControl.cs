/*
 * Builds one editable filter condition row: a choice between a column test and a free expression,
 * a condition operator, a data type and one or two values. The constructor fills the lists through
 * Localize and then loads the saved values. The selection handlers keep the row consistent.
 * CbDataTypeSelectionChanged rebuilds the operator list for the chosen type.
 * CbItemSelectionChanged and CbConditionSelectionChanged decide which value editors are shown. The
 * remove button takes the row out of its parent zone, and the editor buttons open an expression
 * editor against the designer's dictionary.
 */
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Panels;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.Conditions
{

	internal sealed partial class ElledorConditionItemZoneControl
	{
		/// <summary>
		/// Passed to every expression editor this row opens, and its dictionary service is
		/// refreshed after each edit.
		/// </summary>
		private readonly ElledorDesignerControl designerControl;
		/// <summary>
		/// Supplies the localized item and data type lists, the empty-column placeholder and the
		/// app bar the editors attach to.
		/// </summary>
		private readonly ElledorConditionsEditorPage editorPage;
		/// <summary>
		/// Owns the panel that holds this row, so removing the row goes through it.
		/// </summary>
		private readonly ElledorConditionZoneControl parentConditionZoneControl;

		/// <summary>
		/// All text arguments are localized display strings. They are matched against list items
		/// and localized labels, not against enum names.
		/// </summary>
		public ElledorConditionItemZoneControl(ElledorConditionsEditorPage editorPage, ElledorDesignerControl designerControl,
			ElledorConditionZoneControl parent, string item, string condition, string column, string value1, string value2,
			string dataType, string expression)
		{
			InitializeComponent();

			// In the XAML designer the row stops after building its visual tree, so the fields
			// stay null and no values are loaded.
			if (DesignMode.DesignModeEnabled)
				return;

			this.editorPage = editorPage;
			this.designerControl = designerControl;
			this.parentConditionZoneControl = parent;
			// Localize must run before the selections below, because it fills the item lists those
			// selections refer to.
			Localize();

			this.cbItem.SelectedItem = item;
			// An empty or null column shows the page's no-condition text instead of a blank field.
			if (string.IsNullOrEmpty(column))
				column = editorPage.LocalizeNoCondition;
			this.cbColumnRun.Text = column;
			this.tbExpression.Text = expression;
			this.cbCondition.SelectedItem = condition;
			this.cbDataType.SelectedItem = dataType;
			// A DateTime condition keeps its values in the date pickers. Every other type puts
			// them in the text boxes, and value1 also goes into the boolean combo box, so a
			// Boolean row shows it there.
			if (dataType == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"))
			{
				this.dtpValue1.Text = value1;
				this.dtpValue2.Text = value2;
			}
			else
			{
				this.tbValue1.Text = value1;
				this.comboBoxBoolean.SelectedItem = value1;
				this.tbValue2.Text = value2;
			}

			this.toolButtonRemoveLevel.Click += this.ToolButtonRemoveLevelClick;
		}

		/// <summary>
		/// Sets the label and button texts and the item lists. The operator list starts with all
		/// twelve operators, and CbDataTypeSelectionChanged later narrows it to those valid for the
		/// data type.
		/// </summary>
		private void Localize()
		{
			this.labelColumn.Text = ElledorLocalization.Get("PropertyMain", "Column");
			this.labelFieldIs.Text = ElledorLocalization.Get("PropertyMain", "FieldIs");
			this.labelDataType.Text = ElledorLocalization.Get("PropertyMain", "DataType");
			this.labelAnd.Text = ElledorLocalization.Get("Report", "FilterAnd");
			this.toolButtonRemoveLevel.Content = ElledorLocalization.Get("Buttons", "Remove");

			this.cbItem.ItemsSource = this.editorPage.LocalizeFilterItem;
			this.cbDataType.ItemsSource = this.editorPage.LocalizeFilterData;

			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBetween"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotBetween"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));
		}
		
		/// <summary>
		/// Detaches this row from the parent's panel, then asks the parent to refresh its state now
		/// that one row fewer remains.
		/// </summary>
		private void ToolButtonRemoveLevelClick(object sender, RoutedEventArgs e)
		{
			this.parentConditionZoneControl.panelConditions.Children.Remove(this);
			this.parentConditionZoneControl.UpdateStates();
		}
		
		/// <summary>
		/// Chooses which value editors are visible from the item, the data type and the operator.
		/// The second value and the "and" label appear only for Between and NotBetween. For
		/// example, a numeric type with Between shows tbValue1, the label and tbValue2, while
		/// EqualTo shows only tbValue1.
		/// </summary>
		private void CbConditionSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
		{
			bool between = ((string) this.cbCondition.SelectedValue == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBetween")) ||
						   ((string) this.cbCondition.SelectedValue == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotBetween"));
			// An expression row needs no typed values, so every value editor and the data type
			// selector are hidden.
			if ((string) this.cbItem.SelectedValue == ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemExpression"))
			{
				this.cbDataType.Visibility = Visibility.Collapsed;
				this.labelDataType.Visibility = Visibility.Collapsed;
				this.tbValue1.Visibility = Visibility.Collapsed;
				this.tbValue2.Visibility = Visibility.Collapsed;
				this.dtpValue1.Visibility = Visibility.Collapsed;
				this.dtpValue2.Visibility = Visibility.Collapsed;
				this.labelAnd.Visibility = Visibility.Collapsed;
				this.comboBoxBoolean.Visibility = Visibility.Collapsed;
			}
			else
			{
				this.cbDataType.Visibility = Visibility.Visible;
				this.labelDataType.Visibility = Visibility.Visible;
				if ((string) this.cbDataType.SelectedValue == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeDateTime"))
				{
					Visibility visibility = between.ToVisibility();
					this.dtpValue1.Visibility = Visibility.Visible;
					this.dtpValue2.Visibility = visibility;
					this.labelAnd.Visibility = visibility;
					this.tbValue1.Visibility = Visibility.Collapsed;
					this.tbValue2.Visibility = Visibility.Collapsed;
					this.comboBoxBoolean.Visibility = Visibility.Collapsed;
				}
				else if ((string) this.cbDataType.SelectedValue == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean"))
				{
					this.tbValue1.Visibility = Visibility.Collapsed;
					this.tbValue2.Visibility = Visibility.Collapsed;
					this.labelAnd.Visibility = Visibility.Collapsed;
					this.dtpValue1.Visibility = Visibility.Collapsed;
					this.dtpValue2.Visibility = Visibility.Collapsed;
					this.comboBoxBoolean.Visibility = Visibility.Visible;
				}
				else
				{
					Visibility visibility = between.ToVisibility();
					this.tbValue1.Visibility = Visibility.Visible;
					this.tbValue2.Visibility = visibility;
					this.labelAnd.Visibility = visibility;
					this.dtpValue1.Visibility = Visibility.Collapsed;
					this.dtpValue2.Visibility = Visibility.Collapsed;
					this.comboBoxBoolean.Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// Treats the first item as the expression choice. It shows or hides the expression box and
		/// the column controls as a group, then hands over to CbConditionSelectionChanged. That
		/// call resets tbValue1 and tbValue2 in every branch, so their final visibility comes from
		/// there.
		/// </summary>
		private void CbItemSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
		{
			var expressionSelected = this.cbItem.SelectedIndex == 0;
			var visibe = expressionSelected ? Visibility.Collapsed : Visibility.Visible;
			var collapsed = expressionSelected.ToVisibility();
			this.tbExpression.Visibility = visibe;
			this.tbValue1.Visibility = collapsed;
			this.tbValue2.Visibility = visibe;
			this.cbColumnRun.Visibility = collapsed;
			this.cbCondition.Visibility = collapsed;
			this.labelColumn.Visibility = collapsed;
			this.CbConditionSelectionChanged(sender, e);
		}

		/// <summary>
		/// Rebuilds the operator list for the new data type and keeps the previous operator when it
		/// is still valid. EqualTo and NotEqualTo are always offered.
		/// </summary>
		private void CbDataTypeSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
		{
			// The current operator is saved first, because clearing the items below drops the
			// selection.
			var selectedItem = this.cbCondition.SelectedItem.ToString(); 
			this.cbCondition.Items.Clear();
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"));
			this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"));
			// Range operators apply to every type except String and Boolean.
			if (((string) this.cbDataType.SelectedItem != ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString")) &&
				((string) this.cbDataType.SelectedItem != ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeBoolean")))
			{
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBetween"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotBetween"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"));
			}
			// Text-matching operators apply only to String.
			if (((string) this.cbDataType.SelectedItem == ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString")))
			{
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"));
				this.cbCondition.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"));
			}
			// If the saved operator survives, it is selected again. Otherwise the list falls back
			// to its first entry, EqualTo. For example, String with Containing switched to Boolean
			// leaves a two-item list without Containing, so EqualTo is selected.
			foreach (string current in this.cbCondition.Items)
			{
				if (current != selectedItem) continue;
				this.cbCondition.SelectedItem = selectedItem;
				return;
			}
			this.cbCondition.SelectedIndex = 0;
		}

		/// <summary>
		/// The column editor offers only data sources and business objects from the dictionary. The
		/// dictionary element is refreshed once the editor has started.
		/// </summary>
		private async void TextBoxColumnRunEditorButtonClick(object sender, EventArgs e)
		{
			ElledorTextEditorForEditableTextBox editor = new ElledorTextEditorForEditableTextBox(designerControl, sender, editorPage.bottomAppBar, false);
			editor.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, true, ElledorLocalization.Get("DesignerRT", "EditExpression"));
			await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
		}

		/// <summary>
		/// Same as the column editor, except the expression editor builds the full dictionary.
		/// </summary>
		private async void TextBoxExpressionEditorButtonClick(object sender, EventArgs e)
		{
			ElledorTextEditorForEditableTextBox editor = new ElledorTextEditorForEditableTextBox(designerControl, sender, editorPage.bottomAppBar, false);
			editor.Start(ElledorDictionaryPanelService.DictBuildType.All, true, ElledorLocalization.Get("DesignerRT", "EditExpression"));
			await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
		}
	}
}
