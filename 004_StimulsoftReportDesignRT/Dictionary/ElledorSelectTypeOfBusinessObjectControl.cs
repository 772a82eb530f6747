#if !__MOBILE__
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Design.RT.GridViewElements.Dictionary;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml;
using Stimulsoft.Base;
using Stimulsoft.Controls.RT.Controls;

namespace Stimulsoft.Report.Design.RT.Dictionary
{
    internal sealed partial class ElledorSelectTypeOfBusinessObjectControl : UserControl
    {
        #region Fields
        private readonly ElledorDesignerControl designerControl;
        private readonly ElledorBusinessObject parentBusinessObject;
        #endregion

        #region Methods
        private void Localize()
        {
            this.labelHeader.Text = ElledorLocalization.Get("FormDictionaryDesigner", "NewBusinessObject", true);
            this.radioButtonNewBusinessObject.Content = ElledorLocalization.Get("FormDictionaryDesigner", "NewBusinessObject", true);
            this.radioButtonChildOfBusinessObject.Content = ElledorLocalization.Get("FormDictionaryDesigner", "ChildOfBusinessObject", true);

            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }

        private void BuildBusinessObjectsStore()
        {
            var gridElements = new List<ElledorBusinessObjectDataExElement>();

            foreach (var businessObjectData in this.designerControl.Report.BusinessObjectsStore)
            {
                gridElements.Add(new ElledorBusinessObjectDataExElement(businessObjectData));
            }
            
            cvsBusinessObjectsStore.Source = gridElements;
        }

        private void BuildChildBusinessObjects()
        {
            if (this.parentBusinessObject == null) return;

            var data = this.parentBusinessObject.GetBusinessObjectData();
            if (data == null) return;

            var gridElements = new List<ElledorDataColumnExElement>();
            var columns = ElledorBusinessObjectHelper.GetColumnsFromData(data, true);

            foreach (ElledorDataColumn column in columns)
            {
                if (ElledorBusinessObjectHelper.IsDataColumn(column.Type)) continue;

                gridElements.Add(new ElledorDataColumnExElement(column));
            }
            
            cvsBusinessObjects.Source = gridElements;
        }

        private List<ElledorBusinessObjectData> GetBusinessObjectsData()
        {
            List<ElledorBusinessObjectData> selectedItems = null;
            if (this.gridViewBusinessObjectsStore.Items.Count > 0)
            {
                selectedItems = this.gridViewBusinessObjectsStore.SelectedItems.Cast<ElledorBusinessObjectDataExElement>().Select(element => element.businessObject).ToList();
            }
            return selectedItems;
        }

        private List<ElledorDataColumn> GetColumns()
        {
            List<ElledorDataColumn> selectedItems = null;
            if (this.gridViewBusinessObjects.Items.Count > 0)
            {
                selectedItems = this.gridViewBusinessObjects.SelectedItems.Cast<ElledorDataColumnExElement>().Select(element => element.DataColumn).ToList();
            }
            return selectedItems;
        }

        #region Handlers.Event
        private void RadioButtonNewBusinessObjectChecked(object sender, RoutedEventArgs e)
        {
            this.gridViewBusinessObjects.IsEnabled = this.radioButtonChildOfBusinessObject.IsChecked == true;
        }

        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            designerControl.HideAdditionalRightPanel(false, true);

            #region If the user needs to create a new business object then perform this part of code
            ElledorBusinessObjectData dataSource = null;
            ElledorDataColumn dataColumn = null;
            bool canWeCreateNewObject = true;

            //Create a new business object
            if (this.radioButtonNewBusinessObject.IsChecked == true)
            {
                #region Choose the business object from the store of objects
                var dataSources = this.GetBusinessObjectsData();
                if (dataSources != null)
                {
                    if (dataSources.Count == 1)
                    {
                        dataSource = dataSources[0];
                    }
                    else if (dataSources.Count > 0)
                    {
                        foreach (var elledorBusinessObjectData in dataSources)
                        {
                            var businessObject = new ElledorBusinessObject { Name = elledorBusinessObjectData.Name, Alias = elledorBusinessObjectData.Alias };
                            this.designerControl.Report.Dictionary.BusinessObjects.Add(businessObject);
                            var businessObjectData = businessObject.GetBusinessObjectData();
                            if (businessObjectData != null) this.designerControl.Report.Dictionary.SynchronizeColumns(businessObjectData, businessObject);
                        }
                        await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();

                        canWeCreateNewObject = false;
                    }
                }
                #endregion
            }

            if (canWeCreateNewObject && parentBusinessObject != null && this.radioButtonChildOfBusinessObject.IsChecked == true)
            {
                #region Choose existing business object
                var columns = this.GetColumns();
                if (columns != null)
                {
                    if (columns.Count == 1)
                    {
                        dataColumn = columns[0];
                    }
                    else if (columns.Count > 1)
                    {
                        foreach (var elledorDataColumn in columns)
                        {
                            var businessObject = new ElledorBusinessObject { Name = elledorDataColumn.Name, Alias = elledorDataColumn.Alias };
                            this.parentBusinessObject.BusinessObjects.Add(businessObject);
                            var businessObjectData = businessObject.GetBusinessObjectData();
                            if (businessObjectData != null) this.designerControl.Report.Dictionary.SynchronizeColumns(businessObjectData, businessObject);
                        }
                        await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();

                        canWeCreateNewObject = false;
                    }
                }
                #endregion
            }
            #endregion

            #region Stage #1. Save a report snapshot
            if (!canWeCreateNewObject) return;

            await this.designerControl.UndoRedoSaveAsync(false);
            #endregion

            #region Stage #2. Create a new business object, and automatically create all members of the business object
            var businessObjectNew = new ElledorBusinessObject();
            if (this.parentBusinessObject != null && this.radioButtonChildOfBusinessObject.IsChecked == true)
            {
                if (dataColumn != null)
                {
                    businessObjectNew.Name = dataColumn.Name;
                    businessObjectNew.Alias = dataColumn.Alias;
                }

                this.parentBusinessObject.BusinessObjects.Add(businessObjectNew);

                var businessObjectData = businessObjectNew.GetBusinessObjectData();
                if (businessObjectData != null) this.designerControl.Report.Dictionary.SynchronizeColumns(businessObjectData, businessObjectNew);
            }
            else
            {
                if (dataSource != null)
                {
                    businessObjectNew.Name = dataSource.Name;
                    businessObjectNew.Alias = dataSource.Alias;
                }
                this.designerControl.Report.Dictionary.BusinessObjects.Add(businessObjectNew);
            }
            #endregion

            #region Stage #3. Navigate
            object[] parameters = { this.designerControl, businessObjectNew, this.parentBusinessObject, true };
            this.designerControl.Navigate(typeof(ElledorBusinessObjectEditPage), parameters);
            #endregion
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            if (this.designerControl.UndoRedo != null && this.designerControl.UndoRedo.CanUndo)
            {
                designerControl.UndoRedo.UndoStackPop();
            }

            designerControl.HideAdditionalRightPanel(true, true);
        }
        #endregion
        #endregion

        #region Constructors
        public ElledorSelectTypeOfBusinessObjectControl(ElledorDesignerControl designerControl)
        {
            InitializeComponent();
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;
            Localize();

            var selectedElement = designerControl.DictionaryPanelService.SelectedDictionaryElement;
            object selectedObject = selectedElement != null ? selectedElement.DictionaryObject : null;

            if (selectedObject is ElledorBusinessObject)
                this.parentBusinessObject = selectedObject as ElledorBusinessObject;
            else if (selectedObject is ElledorDataColumn && ((ElledorDataColumn)selectedObject).BusinessObject != null)
                this.parentBusinessObject = ((ElledorDataColumn)selectedObject).BusinessObject;
            else
                this.parentBusinessObject = null;

            this.gridViewBusinessObjectsStore.IsEnabled = this.designerControl.Report.BusinessObjectsStore.Count != 0;
            this.radioButtonChildOfBusinessObject.IsEnabled = this.parentBusinessObject != null;
            this.gridViewBusinessObjects.IsEnabled = this.parentBusinessObject != null;
            this.radioButtonChildOfBusinessObject.IsChecked = this.parentBusinessObject != null;
            this.radioButtonNewBusinessObject.IsChecked = !this.radioButtonChildOfBusinessObject.IsChecked;

            BuildBusinessObjectsStore();
            BuildChildBusinessObjects();
        }
        #endregion
    }
}
#endif
