/*
 * Creates or edits a calculated data column in the report dictionary from a side panel. The
 * constructor fills the name, alias, value and type fields from the given column. When the column
 * is null it uses localized defaults and hides the save-copy button. OK validates the fields,
 * records an undo state, then updates the column in place or builds a new one and attaches it to
 * the selected element, refreshes the dictionary element and closes the panel. Cancel pops an undo
 * entry when one exists, and save-copy adds a duplicate under a name not yet in the collection.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;

namespace Stimulsoft.Report.Design.RT.Dictionary
{
    internal sealed partial class ElledorCalcDataColumnEditControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Supplies the message panel, undo stack, dictionary panel service and panel closing; set
        /// once in the constructor and left unset in design mode.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;
        /// <summary>
        /// Null means a new column is being created; a successful OK assigns the created column
        /// here.
        /// </summary>
        private ElledorCalcDataColumn dataColumn;
        #endregion

        #region Methods
        /// <summary>
        /// Sets label texts and the accessible names of the buttons; called from the constructor
        /// after the header and fields are filled.
        /// </summary>
        private void Localize()
        {
            this.labelName.Text = Base.Localization.ElledorLocalization.Get("Report", "LabelName");
            this.labelAlias.Text = Base.Localization.ElledorLocalization.Get("Report", "LabelAlias");
            this.labelType.Text = Base.Localization.ElledorLocalization.Get("Report", "LabelType");
            this.labelValue.Text = Base.Localization.ElledorLocalization.Get("Report", "LabelValue");

            AutomationProperties.SetName(this.buttonHelp, Base.Localization.ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonSaveCopy, Base.Localization.ElledorLocalization.Get("Buttons", "SaveCopy"));
            AutomationProperties.SetName(this.buttonOk, Base.Localization.ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, Base.Localization.ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }
        #endregion

        #region Events.Click
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await Report.RT.HelpOnline.ElledorHelpProvider.ShowHelpViewerAsync("user-manual/data_data_dictionary_datasources_calculated_data_column.htm");
        }

        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Disabling the control blocks repeated clicks while the awaits run; only the
            // validation-failure path re-enables it, because the success path closes the panel.
            this.IsEnabled = false;
            string errorText = null;
            // Checks run in the order name, alias, type, and only the first missing field is
            // reported; for example, an empty name and alias yields just the name message.
            if (this.textBoxName.Text.Length == 0)
                errorText = string.Format(Base.Localization.ElledorLocalization.Get("Errors", "FieldRequire"), Base.Localization.ElledorLocalization.Get("PropertyMain", "Name"));
            else if (this.textBoxAlias.Text.Length == 0)
                errorText = string.Format(Base.Localization.ElledorLocalization.Get("Errors", "FieldRequire"), Base.Localization.ElledorLocalization.Get("PropertyMain", "Alias"));
            else if (this.comboBoxType.SelectedItem == null)
                errorText = string.Format(Base.Localization.ElledorLocalization.Get("Errors", "FieldRequire"), Base.Localization.ElledorLocalization.Get("PropertyMain", "Type"));

            if (errorText != null)
            {
                this.designerControl.ShowMessageOnAdditionalRightPanel(errorText);
                this.IsEnabled = true;
                return;
            }
            
            // The undo state is recorded before any column is changed or added.
            await this.designerControl.UndoRedoSaveAsync(false);

            // Captured before the assignment below, which makes dataColumn non-null.
            var isNew = this.dataColumn == null;
            if (isNew)
            {
                this.dataColumn = new ElledorCalcDataColumn(
                    this.textBoxName.Text, 
                    this.textBoxAlias.Text, 
                    ((ElledorTypeWrapper)this.comboBoxType.SelectedItem).Type,
                    this.textBoxValue.Text);
            }
            else
            {
                // An existing column is edited in place and not re-added, so its collection
                // membership is unchanged.
                this.dataColumn.Name = this.textBoxName.Text;
                this.dataColumn.Alias = this.textBoxAlias.Text;
                this.dataColumn.Type = ((ElledorTypeWrapper)this.comboBoxType.SelectedItem).Type;
                this.dataColumn.Value = this.textBoxValue.Text;
            }

            var dictElement = this.designerControl.DictionaryPanelService.SelectedDictionaryElement;

            // A new column goes into a business object's columns, or into the data source of a
            // selected data column next to its siblings; for any other selected element type no
            // collection receives it.
            if (isNew && dictElement is ElledorBusinessObjectElement)
                ((ElledorBusinessObject)dictElement.DictionaryObject).Columns.Add(this.dataColumn);
            else if (isNew && dictElement is ElledorDataColumnElement)
                ((ElledorDataColumn)dictElement.DictionaryObject).DataSource.Columns.Add(this.dataColumn);

            // Refreshes the selected dictionary element so the panel shows the new or changed
            // column.
            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();

            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Pops the top undo entry only when an undo manager exists and reports something to
            // undo.
            if (this.designerControl.UndoRedo != null && this.designerControl.UndoRedo.CanUndo)
                this.designerControl.UndoRedo.UndoStackPop();

            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private async void ButtonSaveCopyClick(object sender, RoutedEventArgs e)
        {
            // Uses the data source's columns if the column has one, else the business object's;
            // needs dataColumn non-null, which holds because the button is hidden for new columns.
            var columns = this.dataColumn.DataSource != null
                ? this.dataColumn.DataSource.Columns
                : this.dataColumn.BusinessObject.Columns;

            var name = this.dataColumn.Name;

            // If the name is free it is used as-is. Otherwise, for a name "Total", it tries
            // "Total" + the localized copy text + 1, then 2, and so on, until no column has that
            // name.
            if (columns.Contains(name))
            {
                var index = 1;
                while (true)
                {
                    name = string.Format("{0}{1}{2}", this.dataColumn.Name, Base.Localization.ElledorLocalization.Get("Report", "CopyOf"), index);
                    if (!columns.Contains(name)) break;
                    index++;
                }
            }
            // The copy takes the stored name base, alias, type and value of dataColumn, not the
            // text box contents, and the original column is left untouched.
            columns.Add(new ElledorCalcDataColumn(name, this.dataColumn.Alias, this.dataColumn.Type, this.dataColumn.Value));

            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();

            this.designerControl.HideAdditionalRightPanel(true, true);
        }
        #endregion

        public ElledorCalcDataColumnEditControl(ElledorDesignerControl designerControl, ElledorCalcDataColumn dataColumn)
        {
            this.InitializeComponent();
            // In the XAML designer, construction stops here, leaving the fields unset.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;
            this.dataColumn = dataColumn;

            if (this.dataColumn == null)
            {
                this.buttonSaveCopy.Visibility = Visibility.Collapsed;
                this.labelHeader.Text = Base.Localization.ElledorLocalization.Get("FormDictionaryDesigner", "CalcColumnNew");
                // A new column starts with the localized column text as both name and alias and an
                // empty value.
                this.textBoxName.Text = Base.Localization.ElledorLocalization.Get("PropertyMain", "Column");
                this.textBoxAlias.Text = Base.Localization.ElledorLocalization.Get("PropertyMain", "Column");
            }
            else
            {
                this.labelHeader.Text = Base.Localization.ElledorLocalization.Get("FormDictionaryDesigner", "CalcColumnEdit");
                this.textBoxName.Text = this.dataColumn.Name;
                this.textBoxAlias.Text = this.dataColumn.Alias;
                this.textBoxValue.Text = this.dataColumn.Value;
            }

            Localize();

            var typeWrappers = ElledorTypeWrapper.GetTypeWrappers();
            this.comboBoxType.ItemsSource = typeWrappers;

            // Matches the wrapper whose TypeStr equals the type's ToString(); returning skips the
            // fallback selection below.
            if (this.dataColumn != null && this.dataColumn.Type != null)
            {
                var typeStr = this.dataColumn.Type.ToString();
                for (int index = 0; index < typeWrappers.Length; index++)
                {
                    if (typeWrappers[index].TypeStr == typeStr)
                    {
                        this.comboBoxType.SelectedIndex = index;
                        return;
                    }
                }
            }

            // Fallback when the column is new, has no type, or no wrapper matched; this requires
            // the wrapper list to hold at least sixteen entries.
            this.comboBoxType.SelectedIndex = 15;
        }
    }
}
