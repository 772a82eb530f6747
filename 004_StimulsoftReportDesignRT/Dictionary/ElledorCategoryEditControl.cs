/*
 * Creates or renames a variable category in the report dictionary of an ElledorDesignerControl. A
 * null variableName selects create mode; otherwise it names the category being edited. OK checks
 * that the typed name is non-empty and unused, saves an undo point, then either adds an
 * ElledorVariable built from the name or renames the category. It then refreshes the dictionary
 * panel and hides the side panel. Cancel pops the undo stack when possible, and Save Copy adds a
 * variable under a numbered copy name.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Design.RT.Dictionary
{
    internal sealed partial class ElledorCategoryEditControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Supplies the report, message display, undo stack and side-panel handling used by every
        /// handler.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;
        /// <summary>
        /// Null means create mode; otherwise this is the category's current name, used as the
        /// rename source and as the base of copy names.
        /// </summary>
        private readonly string variableName;
        #endregion

        #region Methods
        public ElledorCategoryEditControl(ElledorDesignerControl designerControl, string variableName)
        {
            this.InitializeComponent();
            // In the XAML designer the constructor stops here, leaving both fields and all texts
            // unset.
            if (DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;
            this.variableName = variableName;

            Localize();
            if (variableName == null)
            {
                this.labelHeader.Text = ElledorLocalization.Get("FormDictionaryDesigner", "CategoryNew");
                this.textBoxCategoryName.Text = ElledorLocalization.Get("PropertyMain", "Category");
                // Save Copy is hidden in create mode, so its handler only runs with a non-null
                // variableName.
                this.buttonSaveCopy.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.labelHeader.Text = ElledorLocalization.Get("FormDictionaryDesigner", "CategoryEdit");
                this.textBoxCategoryName.Text = variableName;
            }
        }

        private void Localize()
        {
            this.labelCategoryName.Text = ElledorLocalization.Get("Report", "LabelCategory");

            AutomationProperties.SetName(this.buttonSaveCopy, ElledorLocalization.Get("Buttons", "SaveCopy"));
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }

        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Disabling the control blocks repeat clicks during the awaited work; each early
            // return re-enables it.
            this.IsEnabled = false;

            if(this.textBoxCategoryName.Text.Length == 0)
            {
                this.designerControl.ShowMessageOnAdditionalRightPanel(string.Format(ElledorLocalization.Get("Errors", "FieldRequire"), ElledorLocalization.Get("PropertyMain", "Category")));
                this.IsEnabled = true;
                return;
            }

            var variables = this.designerControl.Report.Dictionary.Variables;
            // Any existing category with the typed name stops the save with a message that
            // includes the name.
            if (variables.ContainsCategory(this.textBoxCategoryName.Text))
            {
                this.designerControl.ShowMessageOnAdditionalRightPanel(string.Format(ElledorLocalization.Get("DesignerFx", "AlreadyExists"), this.textBoxCategoryName.Text));
                this.IsEnabled = true;
                return;
            }

            // The undo snapshot is taken before the dictionary is changed.
            await this.designerControl.UndoRedoSaveAsync(false);

            if (this.variableName == null)
            {
                // In create mode the category is added as an ElledorVariable whose constructor
                // receives the typed name.
                var variable = new ElledorVariable(this.textBoxCategoryName.Text);
                // Checked again after the await above, before adding.
                if (!variables.ContainsCategory(this.textBoxCategoryName.Text))
                {
                    variables.Add(variable);
                    await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
                }
            }
            else
            {
                variables.RenameCategory(this.variableName, this.textBoxCategoryName.Text);
                await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
            }

            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Removes the top undo entry only when an undo stack exists and has something to undo.
            if (this.designerControl.UndoRedo != null && this.designerControl.UndoRedo.CanUndo) this.designerControl.UndoRedo.UndoStackPop();
            this.designerControl.HideAdditionalRightPanel(true, true);
        }

        private async void ButtonSaveCopyClick(object sender, RoutedEventArgs e)
        {
            var variableName = this.variableName;
            var variables = this.designerControl.Report.Dictionary.Variables;
            // If category Sales exists, the loop tries Sales, the localized copy text and 1, then
            // the same with 2, and so on, until ContainsCategory is false. If Sales is absent, it
            // is used unchanged.
            if (variables.ContainsCategory(variableName))
            {
                var copyOf = ElledorLocalization.Get("Report", "CopyOf");
                var variableIndex = 1;

                while (true)
                {
                    variableName = $"{this.variableName} {copyOf} {variableIndex}";
                    if (!variables.ContainsCategory(variableName)) break;
                    variableIndex++;
                }
            }

            // This path neither saves an undo point nor reads the text box.
            var variable = new ElledorVariable(variableName);
            variables.Add(variable);
            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
            this.designerControl.HideAdditionalRightPanel(true, true);
        }
        #endregion
    }
}
