/*
 * Ribbon tab that drives the report data dictionary in the designer. The constructor shows or
 * hides each button and separator from the ElledorOptions dictionary settings, and DictionaryCheck
 * then enables or disables them for the loaded report and the tag of the selected dictionary item.
 * Click handlers act on designerControl.Report.Dictionary, either directly (clear, load, merge,
 * save, synchronize, delete) or by opening an editor in the right panel or navigating to an edit
 * page. The clear, load, merge, synchronize and delete handlers refresh the dictionary panel
 * afterwards so its tree matches the data. Visibility is set once at construction, except for the
 * two new-column buttons, which DictionaryCheck shows only while a business object or a column is
 * selected.
 */
#region Using directives

using System;
using System.Collections.Generic;

using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.MessageBox;
using Stimulsoft.Report.Design.RT.Dictionary;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Dictionary;

using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
#endregion

namespace Stimulsoft.Report.Design.RT.Ribbon
{
    internal sealed partial class ElledorRibbonDictionaryContextualTab : UserControl
    {
        #region Consts
        /// <summary>
        /// Source of the current dictionary selection, read by the category-new, edit and delete
        /// handlers.
        /// </summary>
        readonly ElledorDictionaryPanelService dictService;

        /// <summary>
        /// Owner of the report being edited; handlers reach the dictionary, the undo/redo save,
        /// restriction checks, the right panel and page navigation through it.
        /// </summary>
        readonly ElledorDesignerControl designerControl;
        #endregion

        #region Constructor
        internal ElledorRibbonDictionaryContextualTab(ElledorDictionaryPanelService dictService, ElledorDesignerControl designerControl)
        {
            this.InitializeComponent();
            // The XAML designer only draws the control, so setup stops after InitializeComponent
            // and both fields stay null; DictionaryCheck must not run there because it
            // dereferences designerControl.
            if (DesignMode.DesignModeEnabled)
                return;

            this.dictService = dictService;
            this.designerControl = designerControl;

            // Visibility comes from the global options once, here; DictionaryCheck later toggles
            // only IsEnabled, apart from the two new-column buttons.
            this.biDictNew.Visibility = ElledorOptions.Designer.Dictionary.ShowNewMenuItem.ToVisibility();
            this.biDictOpen.Visibility = ElledorOptions.Designer.Dictionary.ShowOpenMenuItem.ToVisibility();
            this.biDictMerge.Visibility = ElledorOptions.Designer.Dictionary.ShowMergeMenuItem.ToVisibility();
            this.biDictSave.Visibility = ElledorOptions.Designer.Dictionary.ShowSaveMenuItem.ToVisibility();
            this.biDictSynchronize.Visibility = ElledorOptions.Designer.Dictionary.ShowSynchronizeMenuItem.ToVisibility();

            this.biDictBusinessObjectNew.Visibility = ElledorOptions.Designer.Dictionary.ShowBusinessObjectNewMenuItem.ToVisibility();
            this.biDictBusinessObjectFromDataSetNew.Visibility = ElledorOptions.Designer.Dictionary.ShowBusinessObjectNewFromDataSetMenuItem.ToVisibility();

            this.biDictColumnNew.Visibility = ElledorOptions.Designer.Dictionary.ShowColumnNewMenuItem.ToVisibility();
            this.biDictCalcColumnNew.Visibility = ElledorOptions.Designer.Dictionary.ShowCalcColumnNewMenuItem.ToVisibility();

            this.biDictCategoryNew.Visibility = ElledorOptions.Designer.Dictionary.ShowCategoryNewMenuItem.ToVisibility();
            this.biDictVariableNew.Visibility = ElledorOptions.Designer.Dictionary.ShowVariableNewMenuItem.ToVisibility();

            this.biDictEdit.Visibility = ElledorOptions.Designer.Dictionary.ShowEditButton.ToVisibility();
            this.biDictDelete.Visibility = ElledorOptions.Designer.Dictionary.ShowDeleteButton.ToVisibility();

            // Each separator is shown only when at least one button of its group is visible, so no
            // separator stands alone; separatorDict1 follows only the Synchronize option.
            this.separatorDict3.Visibility = (ElledorOptions.Designer.Dictionary.ShowEditButton || ElledorOptions.Designer.Dictionary.ShowDeleteButton).ToVisibility();
            this.separatorDict2.Visibility = (ElledorOptions.Designer.Dictionary.ShowCategoryNewMenuItem || ElledorOptions.Designer.Dictionary.ShowVariableNewMenuItem).ToVisibility();
            this.separatorDict1.Visibility = ElledorOptions.Designer.Dictionary.ShowSynchronizeMenuItem.ToVisibility();

            // Labels are filled before DictionaryCheck, so the text is in place whatever state
            // that call chooses.
            this.Localize();

            // A null tag means nothing is selected: Edit and Delete end up disabled and the
            // new-column buttons collapsed, while the other actions follow whether a report is
            // loaded.
            this.DictionaryCheck(null);
        }
        #endregion

        /// <summary>
        /// Fills every header and label from the localization tables by section and key; it can be
        /// called again to refresh the text after the language changes.
        /// </summary>
        public void Localize()
        {
            this.ribbonBarDictActions.Header = ElledorLocalization.Get("FormDictionaryDesigner", "Actions");
            this.biDictNewLabel.Text = ElledorLocalization.Get("FormDictionaryDesigner", "DictionaryNew");
            this.biDictOpenLabel.Text = ElledorLocalization.Get("FormDictionaryDesigner", "DictionaryOpen");
            this.biDictSaveLabel.Text = ElledorLocalization.Get("FormDictionaryDesigner", "DictionarySaveAs");
            this.biDictMergeLabel.Text = ElledorLocalization.Get("FormDictionaryDesigner", "DictionaryMerge");
            this.biDictSynchronizeLabel.Text = ElledorLocalization.Get("MainMenu", "menuEditSynchronize");

            this.ribbonBarDictNewData.Header = ElledorLocalization.Get("FormDictionaryDesigner", "NewItem");
            this.biDictBusinessObjectNewLabel.Text = ElledorLocalization.Get("MainMenu", "menuEditBusinessObjectNew");
            this.biDictBusinessObjectNewFromDataSetLabel.Text = ElledorLocalization.Get("MainMenu", "menuEditBusinessObjectFromDataSetNew");
            this.biDictColumnNewLabel.Text = ElledorLocalization.Get("MainMenu", "menuEditColumnNew");
            this.biDictCalcColumnNewLabel.Text = ElledorLocalization.Get("MainMenu", "menuEditCalcColumnNew");
            this.biDictCategoryNewLabel.Text = ElledorLocalization.Get("MainMenu", "menuEditCategoryNew");
            this.biDictVariableNewLabel.Text = ElledorLocalization.Get("MainMenu", "menuEditVariableNew");

            this.biDictEditLabel.Text = ElledorLocalization.GetEx("MainMenu", "menuEditEdit", 0);
            this.biDictDeleteLabel.Text = ElledorLocalization.GetEx("MainMenu", "menuEditDelete", 0);
        }

        #region Methods
        /// <summary>
        /// Sets IsEnabled, which is true only when the caller passes true and the ShowDeleteButton
        /// option is on, so a button hidden by options stays disabled.
        /// </summary>
        private void SetDictionaryDelete(bool visible)
        {
            this.biDictDelete.IsEnabled = visible && ElledorOptions.Designer.Dictionary.ShowDeleteButton;
        }

        /// <summary>
        /// Same rule as the Delete helper, gated by the ShowEditButton option.
        /// </summary>
        private void SetDictionaryEdit(bool visible)
        {
            this.biDictEdit.IsEnabled = visible && ElledorOptions.Designer.Dictionary.ShowEditButton;
        }

        /// <summary>
        /// Unlike the two helpers above, this one sets Visibility, and both the column and
        /// calculated-column buttons share one value gated by the ShowColumnNewMenuItem option.
        /// </summary>
        private void SetDictionaryColumnNew(bool visible)
        {
            this.biDictColumnNew.Visibility = 
                this.biDictCalcColumnNew.Visibility = (visible && ElledorOptions.Designer.Dictionary.ShowColumnNewMenuItem).ToVisibility();
        }

        /// <summary>
        /// Makes the records check of the report data dictionary.
        /// </summary>
        /// <param name="valueTag">Value objects of Tag.</param>
        internal void DictionaryCheck(object valueTag)
        {
            // First every action is enabled or disabled purely on whether a report is loaded; the
            // type-specific steps below then narrow Edit, Delete and the new-column buttons,
            // overwriting the values set here.
            bool reportIsLoaded = this.designerControl.Report != null;

            this.biDictNew.IsEnabled = reportIsLoaded;
            this.biDictOpen.IsEnabled = reportIsLoaded;
            this.biDictMerge.IsEnabled = reportIsLoaded;
            this.biDictSave.IsEnabled = reportIsLoaded;
            this.biDictSynchronize.IsEnabled = reportIsLoaded;

            this.ribbonBarDictNewData.IsEnabled = reportIsLoaded;
            this.biDictBusinessObjectFromDataSetNew.IsEnabled = reportIsLoaded;
            this.biDictColumnNew.IsEnabled = reportIsLoaded;
            this.biDictCalcColumnNew.IsEnabled = reportIsLoaded;
            this.biDictCategoryNew.IsEnabled = reportIsLoaded;
            this.biDictVariableNew.IsEnabled = reportIsLoaded;

            this.biDictEdit.IsEnabled = reportIsLoaded;
            this.biDictDelete.IsEnabled = reportIsLoaded;

            // Inherited items cannot be edited or deleted; a tag that does not implement
            // IElledorInherited counts as not inherited.
            var inherited = valueTag as IElledorInherited;

            bool inheritedValue = (inherited != null) && inherited.Inherited;
            if (valueTag != null)
            {
                #region Delete
                // For the BusinessObjectConst tag this block is skipped, so Delete keeps the value
                // reportIsLoaded gave it above. Variables, business objects, categories and
                // columns allow Delete unless inherited, the VariablesConst tag allows it, and any
                // other tag disables it.
                if (valueTag != ElledorDictionaryPanelService.BusinessObjectConst)
                {
                    if (valueTag is ElledorVariable) this.SetDictionaryDelete(!inheritedValue);
                    else if (valueTag is ElledorBusinessObject) this.SetDictionaryDelete(!inheritedValue);
                    else if (valueTag is ElledorBusinessObjectCategory) this.SetDictionaryDelete(!inheritedValue);
                    else if (valueTag is ElledorDataColumn) this.SetDictionaryDelete(!inheritedValue);
                    else if (valueTag == ElledorDictionaryPanelService.BusinessObjectConst) this.SetDictionaryDelete(true);
                    else if (valueTag == ElledorDictionaryPanelService.VariablesConst) this.SetDictionaryDelete(true);
                    else this.SetDictionaryDelete(false);
                }
                #endregion
            }
            else this.SetDictionaryDelete(false);

            #region Edit
            // Edit follows the same four item types as Delete, while group tags and anything else
            // leave it disabled. Example: an inherited ElledorVariable gives inheritedValue true,
            // so SetDictionaryEdit(false) runs.
            if (valueTag is ElledorVariable) this.SetDictionaryEdit(!inheritedValue);
            else if (valueTag is ElledorBusinessObject) this.SetDictionaryEdit(!inheritedValue);
            else if (valueTag is ElledorBusinessObjectCategory) this.SetDictionaryEdit(!inheritedValue);
            else if (valueTag is ElledorDataColumn) this.SetDictionaryEdit(!inheritedValue);
            else this.SetDictionaryEdit(false);
            #endregion

            #region New
            // The new-column and new-calculated-column buttons are shown only for a selected
            // business object or column and collapsed for every other tag, including null.
            if ((valueTag is ElledorBusinessObject) || (valueTag is ElledorDataColumn)) this.SetDictionaryColumnNew(true);
            else this.SetDictionaryColumnNew(false);
            #endregion

            // Restrictions are checked only for a real selection; with a null tag the states set
            // above stand.
            if (valueTag == null) return;
            #region Restrictions
            // name and type identify the item to the designer's restriction rules; type starts at
            // 0 and is replaced only for columns and variables.
            string name = null;
            ElledorDataType type = 0;

            var column = valueTag as ElledorDataColumn;
            if (column != null)
            {
                if (column.DataSource != null)
                {
                    // A column is named by its owner and its own name, so data source "Orders" and
                    // column "Price" give "Orders.Price". A column with neither owner keeps name
                    // null and skips the restriction check.
                    name = column.DataSource.Name + "." + column.Name;
                }
                else if (column.BusinessObject != null)
                {
                    name = column.BusinessObject.Name + "." + column.Name;
                }
                type = ElledorDataType.DataColumn;
            }

            var variable = valueTag as ElledorVariable;
            if (variable != null)
            {
                // Variables are looked up by their bare name.
                name = variable.Name;
                type = ElledorDataType.Variable;
            }

            // Other tags, such as business objects and categories, leave name null, so no
            // restriction is applied to them.
            if (name == null) return;
            // Restrictions are queried only for buttons still enabled, so they can turn Edit or
            // Delete off but never back on, and the helpers still AND the answer with the show
            // options.
            if (this.biDictEdit.IsEnabled) this.SetDictionaryEdit(this.designerControl.RestrictionsIsAllowEdit(name, type));
            if (this.biDictDelete.IsEnabled) this.SetDictionaryDelete(this.designerControl.RestrictionsIsAllowDelete(name, type));
            #endregion
        }

        private void biDictCategoryNewClick(object sender, RoutedEventArgs e)
        {
            // When the selected grid row is a variable category, its category goes to the editor;
            // for any other selection, or none, the editor gets null.
            var element = this.dictService.dictGridView.SelectedItem as ElledorVariableCategoryElement;
            var category = element == null ? null : element.VariableCategory;

            var editControl = new ElledorCategoryEditControl(this.designerControl, category);
            this.designerControl.ShowAdditionalRightPanel(editControl, true);
        }

        private async void biDictNewClick(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer goes on; any other answer leaves the dictionary untouched.
            var result = await ElledorMessageBox.ShowAsync(ElledorLocalization.Get("Questions", "qnDictionaryNew"), ElledorLocalization.Get("FormDictionaryDesigner", "title"), ElledorMessageBoxButton.YesNo);
            if (result == ElledorMessageBoxResult.Yes)
            {
                // The undo/redo save is awaited before Clear, so it sees the dictionary as it was;
                // BuildRootDictionary then rebuilds the panel tree from the emptied dictionary.
                await this.designerControl.UndoRedoSaveAsync();
                this.designerControl.Report.Dictionary.Clear();
                this.designerControl.DictionaryPanelService.BuildRootDictionary();
            }
        }

        private async void biDictOpenClick(object sender, RoutedEventArgs e)
        {
            // File pickers cannot be shown while the app view is snapped, so the command does
            // nothing in that state.
            if (ApplicationView.Value == ApplicationViewState.Snapped) return;

            var picker = new FileOpenPicker();
            // Only .dct dictionary files are offered.
            picker.FileTypeFilter.Add(".dct");
            picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;

            // A null file means the user cancelled the picker, and the dictionary is left as it
            // was.
            var stFile = await picker.PickSingleFileAsync();
            if (stFile != null)
            {
                // Loading is awaited before the tree is rebuilt, so the panel shows the loaded
                // content; no undo/redo save is taken first.
                await this.designerControl.Report.Dictionary.LoadAsync(stFile);
                this.designerControl.DictionaryPanelService.BuildRootDictionary();
            }
        }

        private async void biDictMergeClick(object sender, RoutedEventArgs e)
        {
            if (ApplicationView.Value == ApplicationViewState.Snapped) return;

            var picker = new FileOpenPicker();
            picker.FileTypeFilter.Add(".dct");
            picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;

            var stFile = await picker.PickSingleFileAsync();
            if (stFile != null)
            {
                // Same flow as Open, but the chosen file goes to MergeAsync instead of LoadAsync.
                await this.designerControl.Report.Dictionary.MergeAsync(stFile);
                this.designerControl.DictionaryPanelService.BuildRootDictionary();
            }
        }

        private async void biDictSavelick(object sender, RoutedEventArgs e)
        {
            if (ApplicationView.Value == ApplicationViewState.Snapped) return;

            var savePicker = new FileSavePicker();
            // The save dialog offers one file type: the localized dictionary-files label with the
            // .dct extension.
            savePicker.FileTypeChoices.Add(ElledorLocalization.Get("FileFilters", "DictionaryFiles"), new List<string>() { ".dct" });

            savePicker.SuggestedStartLocation = PickerLocationId.ComputerFolder;

            var file = await savePicker.PickSaveFileAsync();
            if (file != null)
            {
                // Saving leaves the dictionary unchanged, so the panel is not rebuilt.
                await this.designerControl.Report.Dictionary.SaveAsync(file);
            }
        }

        private async void biDictSynchronizeClick(object sender, RoutedEventArgs e)
        {
            // Same confirm, undo-save and rebuild order as New, with Synchronize in place of
            // Clear.
            var result = await ElledorMessageBox.ShowAsync(ElledorLocalization.Get("Questions", "qnSynchronize"), ElledorLocalization.Get("FormDictionaryDesigner", "title"), ElledorMessageBoxButton.YesNo);
            if (result == ElledorMessageBoxResult.Yes)
            {
                await this.designerControl.UndoRedoSaveAsync();
                this.designerControl.Report.Dictionary.Synchronize();
                this.designerControl.DictionaryPanelService.BuildRootDictionary();
            }
        }

        private void biDictColumnNewClick(object sender, RoutedEventArgs e)
        {
            // Passing null opens the column editor with no existing column; the Edit handler uses
            // the same class with the selected column.
            var editControl = new ElledorDataColumnEditControl(this.designerControl, null); 
            this.designerControl.ShowAdditionalRightPanel(editControl, true);
        }

        private void biDictCalcColumnNewClick(object sender, RoutedEventArgs e)
        {
            // Same as the plain column case, using the calculated-column editor with no existing
            // column.
            var editControl = new ElledorCalcDataColumnEditControl(this.designerControl, null);
            this.designerControl.ShowAdditionalRightPanel(editControl, true);
        }

        private void biDictBusinessObjectNewClick(object sender, RoutedEventArgs e)
        {
            // Opens a type-selection control in the right panel instead of an editor.
            var selectControl = new ElledorSelectTypeOfBusinessObjectControl(this.designerControl); 
            this.designerControl.ShowAdditionalRightPanel(selectControl, true);
        }

        private void biDictBusinessObjectFromDataSetNewClick(object sender, RoutedEventArgs e)
        {
            var selectControl = new ElledorDataSetToBOControl(this.designerControl);
            this.designerControl.ShowAdditionalRightPanel(selectControl, true);
        }

        private void biDictEditClick(object sender, RoutedEventArgs e)
        {
            // Edit acts on the element the service reports as selected; for a category or any
            // other element type nothing happens.
            var dictElement = this.dictService.SelectedDictionaryElement;

            // BusinessObject
            var busElement = dictElement as ElledorBusinessObjectElement;
            if (busElement != null)
            {
                // The edit page receives one object array: the designer, the business object twice
                // and false, in this order.
                var param = new object[4] { this.designerControl, busElement.BusinessObject, busElement.BusinessObject, false };
                this.designerControl.Navigate(typeof(ElledorBusinessObjectEditPage), param);
            }
            else
            {
                // DataSource
                var colElement = dictElement as ElledorDataColumnElement;
                if (colElement != null)
                {
                    // Calculated columns are tested first and get their own editor; any other
                    // column uses the plain column editor.
                    var calcColumn = colElement.Column as ElledorCalcDataColumn;
                    if (calcColumn != null)
                    {
                        var editControl = new ElledorCalcDataColumnEditControl(this.designerControl, calcColumn);
                        this.designerControl.ShowAdditionalRightPanel(editControl, true);
                    }
                    else
                    {
                        var editControl = new ElledorDataColumnEditControl(this.designerControl, colElement.Column);
                        this.designerControl.ShowAdditionalRightPanel(editControl, true);
                    }
                }

                // Variables
                var varElement = dictElement as ElledorVariableElement;
                if (varElement != null)
                {
                    // The variable page gets the selected variable and true as its last value,
                    // where BiDictVariableNewClick passes a null variable and false.
                    var param = new object[3] { this.designerControl, varElement.Variable, true };
                    this.designerControl.Navigate(typeof(ElledorVariableEditPage), param);
                }
            }
        }

        private void BiDictVariableNewClick(object sender, RoutedEventArgs e)
        {
            var param = new object[3] { this.designerControl, null, false };
            this.designerControl.Navigate(typeof(ElledorVariableEditPage), param);
        }

        private async void biDictDeleteClick(object sender, RoutedEventArgs e)
        {
            // Delete removes the item at once, with no confirmation and no undo/redo save, then
            // refreshes the panel's current element; each branch returns, so only the first
            // matching element kind is handled.
            ElledorDictionaryElement dictElement = this.dictService.SelectedDictionaryElement;

            // BusinessObject
            var busElement = dictElement as ElledorBusinessObjectElement;
            if (busElement != null)
            {
                // A nested business object is removed from its parent's collection; a top-level
                // one is removed from the report dictionary only if it is listed there.
                if (busElement.BusinessObject.ParentBusinessObject != null)
                    busElement.BusinessObject.ParentBusinessObject.BusinessObjects.Remove(busElement.BusinessObject);
                else
                {
                    if (this.designerControl.Report.Dictionary.BusinessObjects.Contains(busElement.BusinessObject)) this.designerControl.Report.Dictionary.BusinessObjects.Remove(busElement.BusinessObject);
                }
                await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
                return;
            }

            // Column
            var colElement = dictElement as ElledorDataColumnElement;
            if (colElement != null)
            {
                // A column is removed from its business object if it has one, otherwise from its
                // data source; with neither, nothing is removed but the panel is still refreshed.
                if (colElement.Column.BusinessObject != null) colElement.Column.BusinessObject.Columns.Remove(colElement.Column);
                else if (colElement.Column.DataSource != null) colElement.Column.DataSource.Columns.Remove(colElement.Column);

                await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
                return;
            }

            // Variables
            var varElement = dictElement as ElledorVariableElement;
            if (varElement != null)
            {
                // A variable not listed in the report dictionary is left alone, yet the panel is
                // still refreshed.
                if(this.designerControl.Report.Dictionary.Variables.Contains(varElement.Variable)) this.designerControl.Report.Dictionary.Variables.Remove(varElement.Variable);
                await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
            }
        }
        #endregion
    }
}
