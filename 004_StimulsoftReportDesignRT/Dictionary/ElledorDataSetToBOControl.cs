/*
 * Lets the user pick a ".data" file, load it into a DataSet and register it with the report as a
 * business object under the typed name and alias. Picking a file with the load button stores it
 * and enables OK. OK checks the name, then loads the file while a progress ring shows and the
 * panel is disabled. It saves an undo point, registers and synchronizes the business objects,
 * refreshes the dictionary view and closes the panel, which Cancel also does directly.
 */
namespace Stimulsoft.Report.Design.RT.Dictionary
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.WindowsRuntime;
    using Windows.ApplicationModel;
    using Windows.Graphics.Display;
    using Windows.Storage;
    using Windows.Storage.Pickers;
    using Windows.UI.Core;
    using Windows.UI.ViewManagement;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Navigation;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Helper.RT.Data;
    using Stimulsoft.Report.Dictionary;

    internal sealed partial class ElledorDataSetToBOControl : UserControl
    {
        #region Fields
        /// <summary>
        /// The owning designer, used for messages, the report, undo, dictionary refresh and hiding
        /// the panel; it stays unset in design mode.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;
        /// <summary>
        /// Set by ButtonLoadDataSetClick and read by ButtonOkClick when loading the DataSet.
        /// </summary>
        private StorageFile storageFile;
        #endregion

        #region Constructors
        public ElledorDataSetToBOControl(ElledorDesignerControl designerControl)
        {
            this.InitializeComponent();

            // Inside the XAML designer, the constructor returns before the designer reference is
            // stored and before localization.
            if (DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;

            this.Localize();
        }
        #endregion

        #region Methods
        private void Localize()
        {
            this.labelHeader.Text = ElledorLocalization.Get("FormDictionaryDesigner", "DataSetToBusinessObjects");
            this.labelName.Text = ElledorLocalization.Get("Report", "LabelName");
            this.labelAlias.Text = ElledorLocalization.Get("Report", "LabelAlias");
            this.labelConvertToDataSet.Text = ElledorLocalization.Get("NavigatorRT", "BOToDataSet");

            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
            AutomationProperties.SetName(this.buttonLoadDataSet, ElledorLocalization.Get("Buttons", "LoadDataSet"));
        }

        private async void ButtonOkClick(Object sender, RoutedEventArgs e)
        {
            // A name of only spaces counts as empty; the message fills the required-field text
            // with the localized name label, colons removed.
            if (this.textBoxName.Text.Trim().Length == 0)
            {
                this.designerControl.ShowMessageOnAdditionalRightPanel(string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("Report", "LabelName").Replace(":", string.Empty)));
                return;
            }

            // The ring spans rows 1 to 3 and both columns of rootGrid, covering the form while the
            // file loads.
            var progressRing = new ProgressRing();
            progressRing.Style = (Style)Application.Current.Resources["ElledorProgressRingStyle"];
            progressRing.SetValue(Grid.RowProperty, 1);
            progressRing.SetValue(Grid.RowSpanProperty, 3);
            progressRing.SetValue(Grid.ColumnSpanProperty, 2);
            this.rootGrid.Children.Add(progressRing);

            // Disabling the whole control blocks further clicks during the awaits below.
            this.IsEnabled = false;
            DataSet dataSet;
            try
            {
                dataSet = new DataSet();
                await dataSet.LoadAsync(this.storageFile);
            }
            catch (Exception ex)
            {
                // On a load failure the ring is removed and OK is disabled, so the same file
                // cannot be retried until another one is picked; the panel is then re-enabled.
                this.designerControl.ShowMessageOnAdditionalRightPanel(ex.Message);
                progressRing.IsActive = false;
                this.rootGrid.Children.Remove(progressRing);
                this.buttonOk.IsEnabled = false;
                this.IsEnabled = true;
                return;
            }

            // The undo point is saved before the report is changed, so registering the business
            // object can be undone.
            await this.designerControl.UndoRedoSaveAsync(false);
            this.designerControl.Report.RegBusinessObject(this.textBoxName.Text, this.textBoxAlias.Text, dataSet);
            this.designerControl.Report.Dictionary.SynchronizeBusinessObjects(ElledorBusinessObjectsSynchronizeMode.DataToObject);
            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private void ButtonCancelClick(Object sender, RoutedEventArgs e)
        {
            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private async void ButtonLoadDataSetClick(Object sender, RoutedEventArgs e)
        {
            // The picker is only opened when the view is not snapped; in the snapped state the
            // click does nothing.
            if (ApplicationView.Value != ApplicationViewState.Snapped)
            {
                var openPicker = new FileOpenPicker();
                openPicker.FileTypeFilter.Add(".data");
                openPicker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
                StorageFile file = await openPicker.PickSingleFileAsync();
                // If the picker is cancelled it returns null, so the earlier file and the OK state
                // stay as they were.
                if (file != null)
                {
                    this.storageFile = file;
                    this.buttonOk.IsEnabled = true;
                }
            }
        }
        #endregion
    }
}
