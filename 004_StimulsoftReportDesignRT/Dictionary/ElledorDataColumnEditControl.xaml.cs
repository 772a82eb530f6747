/*
 * Provides a side-panel form for creating a data column or editing an existing one, with its name
 * in source, name, alias and type. The constructor fills the fields either with localized defaults
 * (new column) or from the given column, and selects the matching type in the combo box. OK
 * validates the fields, records an undo state through the designer, then writes the values into
 * the column or builds a new one and attaches it to the selected dictionary element. Cancel drops
 * the latest undo entry, and Save Copy adds a renamed duplicate beside the edited column; each of
 * OK, Cancel and Save Copy ends by closing the panel.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base;
using System.Collections.Generic;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Automation;
using Windows.ApplicationModel;
using System;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Design.RT.Dictionary
{
    /// <summary>
    /// Interaction logic for ElledorDataColumnEditControl.xaml
    /// </summary>
    internal sealed partial class ElledorDataColumnEditControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Host designer, used for messages, undo/redo, the dictionary panel service and closing
        /// the panel.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;

        /// <summary>
        /// Column being edited; null means the form creates a new column, and OK replaces null with
        /// the column it builds.
        /// </summary>
        private ElledorDataColumn dataColumn;
        #endregion

        #region Constructor
        public ElledorDataColumnEditControl(ElledorDesignerControl designerControl, ElledorDataColumn dataColumn)
        {
            this.InitializeComponent();
            // In design mode the form stops here, so both fields stay unset and no values are
            // loaded.
            if (DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;
            this.dataColumn = dataColumn;

            if (this.dataColumn == null)
            {
                // Save Copy needs an existing column to duplicate, so it is hidden for a new one;
                // its handler can therefore assume the column is not null.
                this.buttonSaveCopy.Visibility = Visibility.Collapsed;
                this.labelHeader.Text = ElledorLocalization.Get("FormDictionaryDesigner", "ColumnNew");
                this.textBoxNameInSource.Text = ElledorLocalization.Get("PropertyMain", "Column");
                this.textBoxName.Text = ElledorLocalization.Get("PropertyMain", "Column");
                this.textBoxAlias.Text = ElledorLocalization.Get("PropertyMain", "Column");
            }
            else
            {
                this.labelHeader.Text = ElledorLocalization.Get("FormDictionaryDesigner", "ColumnEdit");
                this.textBoxNameInSource.Text = this.dataColumn.NameInSource;
                this.textBoxName.Text = this.dataColumn.Name;
                this.textBoxAlias.Text = this.dataColumn.Alias;
            }
            this.Localize();

            var items = ElledorTypeWrapper.GetTypeWrappers();
            this.comboBoxType.ItemsSource = items;

            // Types are matched by comparing the column type's ToString text with each wrapper's
            // TypeStr, in list order.
            if (this.dataColumn != null && this.dataColumn.Type != null)
            {
                string type = this.dataColumn.Type.ToString();
                int index = 0;
                foreach (var wrapper in items)
                {
                    if (wrapper.TypeStr == type)
                    {
                        this.comboBoxType.SelectedIndex = index;
                        // Returning here skips the fallback below, so the default index applies
                        // only when there is no column, no type, or no matching wrapper.
                        return;
                    }
                    index++;
                }
            }
            // Fallback selection when no type could be matched.
            this.comboBoxType.SelectedIndex = 15;
        }
        #endregion

        #region Methods
        private void Localize()
        {
            this.labelNameInSource.Text = ElledorLocalization.Get("Report", "LabelNameInSource");
            this.labelName.Text = ElledorLocalization.Get("Report", "LabelName");
            this.labelAlias.Text = ElledorLocalization.Get("Report", "LabelAlias");
            this.labelType.Text = ElledorLocalization.Get("Report", "LabelType");
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonSaveCopy, ElledorLocalization.Get("Buttons", "SaveCopy"));
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }
        #endregion

        #region Handlers
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/data_data_dictionary_datasources_creating_and_editing_data_columns.htm");
        }

        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Disabling the control blocks further clicks while the awaits below run; it is
            // re-enabled only when validation fails, because success closes the panel.
            this.IsEnabled = false;
            #region Check For Errors
            string message = null;

            // Fields are checked in form order and only the first empty one is reported; for
            // example, an empty name and alias yields only the Name message.
            if (this.textBoxNameInSource.Text.Length == 0)
            {
                message = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "NameInSource"));
            }
            else if (this.textBoxName.Text.Length == 0)
            {
                message = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Name"));
            }
            else if (this.textBoxAlias.Text.Length == 0)
            {
                message = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Alias"));
            }
            else if (this.comboBoxType.SelectedItem == null)
            {
                message = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Type"));
            }

            if (message != null)
            {
                this.designerControl.ShowMessageOnAdditionalRightPanel(message);
                this.IsEnabled = true;
                return;
            }
            #endregion

            // Undo state is saved before the column is created or changed.
            await this.designerControl.UndoRedoSaveAsync(false);

            var isNew = this.dataColumn == null;
            if (isNew)
            {
                this.dataColumn = new ElledorDataColumn(this.textBoxNameInSource.Text, this.textBoxName.Text, this.textBoxAlias.Text,
                            ((ElledorTypeWrapper)this.comboBoxType.SelectedItem).Type);
            }
            else
            {
                this.dataColumn.NameInSource = this.textBoxNameInSource.Text;
                this.dataColumn.Name = this.textBoxName.Text;
                this.dataColumn.Alias = this.textBoxAlias.Text;
                this.dataColumn.Type = ((ElledorTypeWrapper)this.comboBoxType.SelectedItem).Type;
            }

            var selectedDictionaryElement = this.designerControl.DictionaryPanelService.SelectedDictionaryElement;
            // A new column goes straight into a selected business object's columns; an edited
            // column is already in a collection, so it is only updated in place.
            if (isNew && selectedDictionaryElement is ElledorBusinessObjectElement)
                ((ElledorBusinessObject)selectedDictionaryElement.DictionaryObject).Columns.Add(this.dataColumn);

            else if (isNew && selectedDictionaryElement is ElledorDataColumnElement)
            {
                // When a column is selected, the new column becomes its sibling: it goes into the
                // selected column's data source or, if that is null, its business object.
                var column = (ElledorDataColumn)selectedDictionaryElement.DictionaryObject;
                if (column.DataSource != null)
                    column.DataSource.Columns.Add(this.dataColumn);

                else
                    column.BusinessObject.Columns.Add(this.dataColumn);
            }
            
            // Refreshes the dictionary panel before closing so the change is visible.
            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
            
            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Removes the most recent undo entry, guarded so that nothing happens without an undo
            // manager or an entry to remove.
            if (designerControl.UndoRedo != null && designerControl.UndoRedo.CanUndo)
                designerControl.UndoRedo.UndoStackPop();

            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private async void ButtonSaveCopyClick(object sender, RoutedEventArgs e)
        {
            // The copy is added to the same collection as the original: its data source when
            // present, otherwise its business object.
            var dataColumns = this.dataColumn.DataSource != null ? this.dataColumn.DataSource.Columns : this.dataColumn.BusinessObject.Columns;
            string name = this.dataColumn.Name;
            if (dataColumns.Contains(name))
            {
                int index = 1;
                // Appends the localized "CopyOf" text plus a counter starting at 1, raising the
                // counter until the name is unused; for example, if the name with suffix 1 exists,
                // the suffix 2 is tried next.
                while (true)
                {
                    name = string.Format("{0}{1}{2}", this.dataColumn.Name, ElledorLocalization.Get("Report", "CopyOf"), index);
                    if (!dataColumns.Contains(name)) break;
                    index++;
                }
            }
            // The copy takes the new name, the original's alias and type, and is built without a
            // separate name in source.
            dataColumns.Add(new ElledorDataColumn(name, this.dataColumn.Alias, this.dataColumn.Type));
            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
            this.designerControl.HideAdditionalRightPanel(true, true);
        }
        #endregion
    }
}
