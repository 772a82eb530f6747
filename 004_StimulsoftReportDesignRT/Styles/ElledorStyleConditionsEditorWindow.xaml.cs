/*
 * Edits a caller-supplied collection of style conditions in a dialog. On load, each condition
 * becomes a zone control in a list box. The user can add or remove zones, and OK rebuilds that
 * same collection from the zones in list order. Cancel never writes to the collection, so it keeps
 * its old contents. Operation combo boxes hold localized display strings, which are turned back
 * into operation values by comparing them with the same localization lookups.
 */
namespace Stimulsoft.Report.Design.RT.Styles
{
    #region Using

    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Base.RT.Extensions;
    using System.Threading.Tasks;
    using Stimulsoft.Report.RT.HelpOnline;
    using Windows.UI.Xaml;

    #endregion

    internal sealed partial class ElledorStyleConditionsEditorWindow : ElledorWindow
    {
        #region Fields

        /// <summary>
        /// The caller's collection, edited in place; only FillConditionsAsync writes to it.
        /// </summary>
        private readonly ElledorStyleConditionsCollection conditions;
        #endregion

        #region Constructor

        public ElledorStyleConditionsEditorWindow(ElledorStyleConditionsCollection conditions)
        {
            this.InitializeComponent();
            // In the XAML designer the constructor stops after InitializeComponent, so conditions
            // stays null, no Loaded handler is attached and no zones are ever built.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            this.conditions = conditions;
            this.HasHelpButton = true;
            this.Localize();
            // Zones are built on Loaded rather than here, so the list fills after the window has
            // loaded.
            this.Loaded += this.ThisLoaded;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Localizes.
        /// </summary>
        private void Localize()
        {
            this.Title = ElledorLocalization.Get("FormConditions", "title");

            // These set accessible names for the buttons, the text a screen reader announces,
            // while the title is visible text.
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonAddCondition, ElledorLocalization.GetEx("FormConditions", "AddCondition"));
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonRemoveCondition, ElledorLocalization.GetEx("FormConditions", "RemoveCondition"));
        }

        /// <summary>
        /// Shows the help topic for style conditions.
        /// </summary>
        protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_appearance_style_designer_conditions.htm");
        }

        private async Task BuildConditionsAsync()
        {
            // Awaiting the short delay returns control to the UI thread for about 10 ms before the
            // list is filled.
            await Task.Delay(10);
            
            // Creates one zone per condition, in collection order; this list order is the order
            // written back on OK.
            foreach (var condition in this.conditions)
            {
                var zone = new ElledorStyleConditionZoneControl(
                    condition.Type,
                    condition.OperationPlacement,
                    condition.OperationPlacementNestedLevel,
                    condition.OperationComponentType,
                    condition.OperationLocation,
                    condition.OperationComponentName,
                    condition.Placement,
                    condition.PlacementNestedLevel,
                    condition.ComponentType,
                    condition.Location,
                    condition.ComponentName);

                this.listBoxConditions.Items.Add(zone);
            }

            // Selects and scrolls to the first zone only when there is at least one; an empty
            // collection leaves nothing selected.
            if (this.listBoxConditions.Items.Count > 0)
            {
                this.listBoxConditions.SelectedIndex = 0;
                this.listBoxConditions.ScrollIntoView(this.listBoxConditions.SelectedItem);
            }
        }

        private async Task FillConditionsAsync()
        {
            await Task.Delay(10);

            // Clearing first makes the collection end up holding exactly the zones now in the
            // list: removed zones are dropped and new ones appear at their list positions.
            this.conditions.Clear();

            for (var index = 0; index < this.listBoxConditions.Items.Count; index++)
            {
                var item = this.listBoxConditions.Items[index];
                // Any list item that is not a zone control is skipped and not written back.
                if (!(item is ElledorStyleConditionZoneControl))
                    continue;

                var zone = (ElledorStyleConditionZoneControl)item;
                // The type is a flag set that starts with no bits, and each checked box ORs in one
                // flag. For example, Placement plus Name checked gives Placement | ComponentName.
                // A null (indeterminate) check box counts as unchecked because of the == true
                // test.
                var type = (ElledorStyleConditionType)0;
                if (zone.checkBoxComponentType.IsChecked == true)
                    type |= ElledorStyleConditionType.ComponentType;
                if (zone.checkBoxPlacement.IsChecked == true)
                    type |= ElledorStyleConditionType.Placement;
                if (zone.checkBoxPlacementNestedLevel.IsChecked == true)
                    type |= ElledorStyleConditionType.PlacementNestedLevel;
                if (zone.checkBoxLocation.IsChecked == true)
                    type |= ElledorStyleConditionType.Location;
                if (zone.checkBoxName.IsChecked == true)
                    type |= ElledorStyleConditionType.ComponentName;
                
                // When a combo box has no selection, SelectedValue as string is null, which
                // matches no localized name and so becomes the fallback operation.
                var cond = new ElledorStyleCondition(
                    type,
                    ConvertStringToCondition(zone.comboBoxOperationPlacement.SelectedValue as string),
                    ConvertStringToCondition(zone.comboBoxOperationPlacementNestedLevel.SelectedValue as string),
                    ConvertStringToCondition(zone.comboBoxOperationComponentType.SelectedValue as string),
                    ConvertStringToCondition(zone.comboBoxOperationLocation.SelectedValue as string),
                    ConvertStringToCondition(zone.comboBoxOperationName.SelectedValue as string),
                    zone.GetActualStyleComponentPlacement(),
                    zone.PlacementNestedLevel,
                    zone.GetActualStyleComponentType(),
                    zone.GetActualStyleLocation(),
                    zone.textBoxName.Text);

                this.conditions.Add(cond);
            }
        }

        /// <summary>
        /// Maps a display string back to an operation by testing it against each localized name in
        /// turn, so it relies on the combo boxes showing text from these same localization keys. A
        /// string matching none, including null, returns EndingWith, the same value as a real
        /// "ending with" match.
        /// </summary>
        private static ElledorStyleConditionOperation ConvertStringToCondition(string operation)
        {
            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo"))
                return ElledorStyleConditionOperation.EqualTo;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotEqualTo"))
                return ElledorStyleConditionOperation.NotEqualTo;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThan"))
                return ElledorStyleConditionOperation.GreaterThan;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionGreaterThanOrEqualTo"))
                return ElledorStyleConditionOperation.GreaterThanOrEqualTo;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThan"))
                return ElledorStyleConditionOperation.LessThan;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionLessThanOrEqualTo"))
                return ElledorStyleConditionOperation.LessThanOrEqualTo;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionContaining"))
                return ElledorStyleConditionOperation.Containing;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionNotContaining"))
                return ElledorStyleConditionOperation.NotContaining;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionBeginningWith"))
                return ElledorStyleConditionOperation.BeginningWith;

            if (operation == ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEndingWith"))
                return ElledorStyleConditionOperation.EndingWith;

            return ElledorStyleConditionOperation.EndingWith;
        }

        #region Handlers

        /// <summary>
        /// Runs once the window has loaded; only the constructor outside design mode attaches it.
        /// </summary>
        private async void ThisLoaded(object sender, RoutedEventArgs e)
        {
            await this.BuildConditionsAsync();
        }

        private void ButtonAddConditionClick(object sender, RoutedEventArgs e)
        {
            // A new zone starts as a Placement-only condition, with every operation EqualTo,
            // nested level 1, component type Text, no placement or location, and an empty name.
            var newZone = new ElledorStyleConditionZoneControl(
                ElledorStyleConditionType.Placement,
                ElledorStyleConditionOperation.EqualTo,
                ElledorStyleConditionOperation.EqualTo,
                ElledorStyleConditionOperation.EqualTo,
                ElledorStyleConditionOperation.EqualTo,
                ElledorStyleConditionOperation.EqualTo,
                ElledorStyleComponentPlacement.None,
                1,
                ElledorStyleComponentType.Text,
                ElledorStyleLocation.None,
                string.Empty);

            this.listBoxConditions.Items.Add(newZone);
            // The new zone is last in the list, so selecting Count - 1 selects it and scrolls it
            // into view.
            this.listBoxConditions.SelectedIndex = this.listBoxConditions.Items.Count - 1;
            this.listBoxConditions.ScrollIntoView(this.listBoxConditions.SelectedItem);
        }

        private void ButtonRemoveConditionClick(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so there is nothing to remove.
            if (this.listBoxConditions.SelectedIndex == -1)
                return;

            var index = this.listBoxConditions.SelectedIndex;
            this.listBoxConditions.Items.RemoveAt(index);
            if (this.listBoxConditions.Items.Count > 0)
            {
                // Keeps the selection at the same position, stepping back when the last item was
                // removed. For example, removing index 2 of three items leaves two, so index 1 is
                // selected. An emptied list leaves nothing selected.
                if (index >= this.listBoxConditions.Items.Count)
                    index--;

                if (index < this.listBoxConditions.Items.Count)
                    this.listBoxConditions.SelectedIndex = index;
            }
        }

        private void ListBoxConditionsSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // The remove button is shown only while some zone is selected, and this runs on every
            // selection change, including the ones made in code after add and remove.
            this.buttonRemoveCondition.Visibility = (this.listBoxConditions.SelectedIndex != -1).ToVisibility();
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Closes without calling FillConditionsAsync, so the caller's collection is left
            // exactly as it was.
            this.Close();
        }

        private async void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            // Disabling the footer and list stops the buttons and zones from being used while the
            // collection is rebuilt; a progress ring styled from the application resources is
            // shown in the meantime.
            this.footerPanel.IsEnabled = false;
            this.listBoxConditions.IsEnabled = false;
            
            var progressRing = new Windows.UI.Xaml.Controls.ProgressRing();
            progressRing.Style = (Application.Current.Resources["ElledorProgressRingStyle"] as Windows.UI.Xaml.Style);
            this.rootGrid.Children.Add(progressRing);
            // Removes the ring after the rebuild finishes; the footer and list are not enabled
            // again.
            await this.FillConditionsAsync();
            progressRing.IsActive = false;
            this.rootGrid.Children.Remove(progressRing);

            // The dialog result is set to true only after the collection has been fully rebuilt
            // from the zones.
            this.DialogResult = true;
        }
        #endregion
        #endregion
    }
}
