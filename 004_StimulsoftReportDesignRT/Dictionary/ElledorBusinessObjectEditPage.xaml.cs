/*
 * Lets the user edit a business object's category, name, alias and column list inside the report
 * designer. Navigation passes in the designer, the object, an optional parent and a new-object
 * flag. Arriving saves the designer's right panel and locks the designer; leaving restores the
 * panel and unlocks it. Column adds and deletes go straight into the object's collection and into
 * the grid rows together, while a cloned copy of the starting columns lets a cancel put them back.
 * OK validates the fields, records undo state, writes the text fields, then keeps the current
 * columns as the ones GoBack reinstates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Design.RT.Dictionary
{
	internal sealed partial class ElledorBusinessObjectEditPage : ElledorPageBase
	{
		#region Fields

        readonly ElledorPageHeader headerControl;
        ElledorDesignerControl designerControl;
        
        ElledorBusinessObject businessObject;
        ElledorBusinessObject parentBusinessObject;
        bool newForm;

	    /// <summary>
	    /// Row items bound through cvs1 to the columns grid; each wraps one column of
	    /// businessObject, and the add and delete handlers keep the rows in step with
	    /// businessObject.Columns.
	    /// </summary>
	    ObservableCollection<ElledorDataColumnElement> data;
        /// <summary>
        /// Columns that GoBack writes back into the business object: the clones taken on arrival,
        /// so a cancel reverts column changes, or, after OK, the live columns themselves.
        /// </summary>
        ElledorDataColumnsCollection Columns;
        
        /// <summary>
        /// Right panel layout saved on arrival and restored on leaving.
        /// </summary>
        ElledorDesignerRightPanelState lastDesignerPanelState;
        #endregion

		#region Constructors
        public ElledorBusinessObjectEditPage()
        {
            this.InitializeComponent();
            // In design mode the header is never created and its back button is never wired.
            if (DesignMode.DesignModeEnabled) return;

            headerControl = new ElledorPageHeader(this);
            headerControl.BackButton.Click += BackButtonClick;
            rootGrid.Children.Add(headerControl);
        }
        #endregion

		#region Methods
        protected override void Localize()
        {
            // A newly created object gets the "new" title; an existing one gets the edit title.
            if (newForm)
                headerControl.Title = ElledorLocalization.GetEx("MainMenu", "menuEditBusinessObjectNew", 2);
            else
                headerControl.Title = ElledorLocalization.Get("FormDictionaryDesigner", "BusinessObjectEdit");

                        
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonColumnNew, ElledorLocalization.Get("FormDictionaryDesigner", "ColumnNew"));

            AutomationProperties.SetName(this.buttonCalcColumnNew, ElledorLocalization.Get("FormDictionaryDesigner", "CalcColumnNew"));
            AutomationProperties.SetName(this.buttonDelete, ElledorLocalization.Get("FormDictionaryDesigner", "Delete"));

            
            this.labelCategory.Text = ElledorLocalization.Get("PropertyMain", "Category");
            this.labelName.Text = ElledorLocalization.Get("Report", "LabelName");
            this.labelAlias.Text = ElledorLocalization.Get("Report", "LabelAlias");
            this.labelColumns.Text = ElledorLocalization.Get("PropertyMain", "Columns") + ":";
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
		{
            base.OnNavigatedTo(e);
            if (DesignMode.DesignModeEnabled) return;
		    // Parameter must be an object array of four entries in this order: designer, business
		    // object, parent (may be null), new-object flag. Any other shape throws on these
		    // casts.
		    var parameters = (object[])e.Parameter; 
		    designerControl = (ElledorDesignerControl) parameters[0];
		    businessObject = (ElledorBusinessObject) parameters[1];
            parentBusinessObject = (ElledorBusinessObject)parameters[2];
            newForm = (bool)parameters[3];

            // Saved before the lock and before the properties panel is shown, so OnNavigatedFrom
            // can put the panel back as it was.
            lastDesignerPanelState = designerControl.SaveRightPanelState();
            designerControl.LockDesignerControl();

            designerControl.PropertiesPanelService.SelectedObject = null;

            Localize();
            // Build and the clone loop below both read businessObject.Columns, so the grid rows
            // and the snapshot start from the same columns.
            Build();

            this.textBoxCategory.Text = this.businessObject.Category;
            this.textBoxName.Text = this.businessObject.Name;
            this.textBoxAlias.Text = this.businessObject.Alias;
            // A nested business object cannot have its category edited here.
            if (businessObject.ParentBusinessObject != null)
                this.textBoxCategory.IsEnabled = false;

            this.Columns = new ElledorDataColumnsCollection();
            foreach (ElledorDataColumn column in this.businessObject.Columns)
            {
                // Clones rather than the originals, so later changes to the live column objects
                // leave this copy untouched for a cancel.
                this.Columns.Add((ElledorDataColumn)column.Clone());
            }

            designerControl.ShowPropertiesFlowPanel();
            // Undone in OnNavigatedFrom; without that, the handler would keep firing for this page
            // after it is left.
            designerControl.PropertiesPanelService.propertyGrid.ChangeValue += PropertyGridChangeValue;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            designerControl.PropertiesPanelService.propertyGrid.ChangeValue -= PropertyGridChangeValue;

            designerControl.LoadRightPanelState(lastDesignerPanelState);
            designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables every input and the back button; the flag is not consulted.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            bottomAppBar.IsEnabled = false;
            textBoxCategory.IsEnabled = false;
            textBoxName.IsEnabled = false;
            textBoxAlias.IsEnabled = false;
            gridViewColumns.IsEnabled = false;
            headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            bottomAppBar.IsEnabled = true;
            textBoxCategory.IsEnabled = true;
            textBoxName.IsEnabled = true;
            textBoxAlias.IsEnabled = true;
            gridViewColumns.IsEnabled = true;
            headerControl.BackButton.IsEnabled = true;
        }

        protected override void GoBack()
		{
            // Replaces the object's columns with this.Columns: the arrival clones after a cancel,
            // or the current columns after OK.
            this.businessObject.Columns.Clear();
            foreach (ElledorDataColumn column in this.Columns)
                this.businessObject.Columns.Add(column);

            this.designerControl.GoBack();
		}

        void Build()
        {
            data = new ObservableCollection<ElledorDataColumnElement>();
            cvs1.Source = data;
            
            foreach (ElledorDataColumn col in this.businessObject.Columns)
                data.Add(new ElledorDataColumnElement(null, col));
        }

        void PropertyGridChangeValue(object sender, EventArgs e)
        {
            // Raises a Name change on the selected row so the grid refreshes the column's
            // displayed name after a property grid edit.
            var element =(ElledorDataColumnElement)gridViewColumns.SelectedItem;
            element.InvokePropertyChanged("Name");
        }

        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            //Проверка на ошибки
            string error = null;
            // Name is checked before Alias, so only the first missing field is reported.
            // Whitespace-only text counts as empty, though the untrimmed text is what gets stored.
            if (this.textBoxName.Text.Trim().Length == 0)
            {
                error = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Name"));
            }
            else if (this.textBoxAlias.Text.Trim().Length == 0)
            {
                error = string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Alias"));
            }

            if (error != null)
            {
                headerControl.ShowError(error);
                return;
            }
            
            // Awaited before any field is written, so the undo state is taken from the unchanged
            // object.
            await designerControl.UndoRedoSaveAsync(false);
            businessObject.Category = textBoxCategory.Text;
            businessObject.Name = textBoxName.Text;
            businessObject.Alias = textBoxAlias.Text;

            // Must run before GoBack. Otherwise GoBack would restore the arrival clones and
            // discard the column changes just confirmed.
            this.Columns = new ElledorDataColumnsCollection();
            foreach (ElledorDataColumn column in this.businessObject.Columns) this.Columns.Add(column);

            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();

            GoBack();
		}

        void BackButtonClick(object sender, RoutedEventArgs e)
        {
            // Cancelling a new object removes it from wherever it was added: its parent's
            // collection or the top level of the report dictionary.
            if (newForm)
            {
                if (parentBusinessObject != null)
                {
                    parentBusinessObject.BusinessObjects.Remove(businessObject);
                }
                else
                {
                    designerControl.Report.Dictionary.BusinessObjects.Remove(businessObject);
                }
            }

            // GoBack still restores the arrival clones. For an existing object, this undoes any
            // column adds, deletes and edits.
            GoBack();
        }

        void ButtonColumnNewClick(object sender, RoutedEventArgs e)
        {
            var item = new ElledorDataColumn();
            // Added to the object and to the grid rows together so the two stay aligned. Selecting
            // the last row fires GridViewColumnsSelectionChanged, which shows the new column in
            // the property grid.
            businessObject.Columns.Add(item);
            data.Add(new ElledorDataColumnElement(null, item));
            gridViewColumns.SelectedIndex = data.Count - 1;
        }

        void ButtonCalcColumnNewClick(object sender, RoutedEventArgs e)
        {
            // Same as ButtonColumnNewClick, except the new column is a calculated column.
            var item = new ElledorCalcDataColumn();
            businessObject.Columns.Add(item);
            data.Add(new ElledorDataColumnElement(null, item));
            gridViewColumns.SelectedIndex = data.Count - 1;
        }

        void ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            // With nothing selected this does nothing; otherwise the row and its column are
            // removed from both collections.
            if (gridViewColumns.SelectedItem == null) return;
            var select = (ElledorDataColumnElement)gridViewColumns.SelectedItem;
            this.data.Remove(select);
            businessObject.Columns.Remove(select.Column);
        }

        void GridViewColumnsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Delete is enabled only while a row is selected. The property grid follows the
            // selection and is cleared when there is none.
            object select = gridViewColumns.SelectedItem;
            if (select != null)
            {
                this.buttonDelete.IsEnabled = true;
                designerControl.PropertiesPanelService.SelectedObject = ((ElledorDataColumnElement)select).DictionaryObject;
            }
            else
            {
                this.buttonDelete.IsEnabled = false;
                designerControl.PropertiesPanelService.SelectedObject = null;

            }
        }
        #endregion
	}
}
