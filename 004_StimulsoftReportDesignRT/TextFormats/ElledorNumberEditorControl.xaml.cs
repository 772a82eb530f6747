/*
 * Edits the number-formatting options of an ElledorNumberFormatService: group separator use, local
 * settings, decimal separator and digits, group separator and size, and negative pattern. The
 * constructor fills the separator combo boxes and copies the service's values into the controls
 * while locked. Only after that does it attach change handlers. Each handler calls
 * InvokeUpdateSample, which copies all seven control values back into the service at once and then
 * raises UpdateSample.
 */
using System;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Design.RT.Helpers;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.TextFormats
{
    internal sealed partial class ElledorNumberEditorControl : UserControl, IElledorFormatEditor
    {
        #region Fields

        #region IElledorFormatEditor.Events
        public event EventHandler UpdateSample;
        public void InvokeUpdateSample()
        {
            // Saving comes first so listeners build the sample from the service's updated values.
            this.SaveSettings();
            if (this.UpdateSample != null)
                this.UpdateSample(this, EventArgs.Empty);
        }

        public void SaveSettings()
        {
            // Skips saving while the constructor loads values, and when the designer left the
            // service unset.
            if (this.locked || this.service == null) return;
            // An indeterminate (null) check box state is saved as false.
            this.service.UseGroupSeparator = this.checkBoxUseGroupSeparator.IsChecked.GetValueOrDefault();
            this.service.UseLocalSetting = this.checkBoxUseLocalSetting.IsChecked.GetValueOrDefault();
            // The separators are saved as the selected combo strings, or null when nothing is
            // selected.
            this.service.DecimalSeparator = (string)this.comboBoxDecimalSeparator.SelectedItem;
            this.service.DecimalDigits = this.numericDecimalDigits.Value;
            this.service.GroupSeparator = (string)this.comboBoxGroupSeparator.SelectedItem;
            this.service.GroupSize = this.numericGroupSize.Value;
            // The pattern value is the position of the selected item, both when loading and when
            // saving, so item order in the combo box defines the numbering.
            this.service.NegativePattern = this.comboBoxNegativePattern.SelectedIndex;
        }
        #endregion

        private readonly ElledorNumberFormatService service;
        /// <summary>
        /// Readonly, so it can be set only in the constructor: true while values load, false
        /// afterwards.
        /// </summary>
        private readonly bool locked;
        #endregion

        public ElledorNumberEditorControl(ElledorNumberFormatService service)
        {
            this.InitializeComponent();
            if (DesignMode.DesignModeEnabled) return;
						
            #region Default
            // initialize separator variants
            this.comboBoxDecimalSeparator.Items.Add(".");
            this.comboBoxDecimalSeparator.Items.Add(",");
            this.comboBoxGroupSeparator.Items.Add(" ");
            this.comboBoxGroupSeparator.Items.Add(".");
            this.comboBoxGroupSeparator.Items.Add(",");
            #endregion

            // The separator items are added before any value is loaded into the combo boxes.
            this.service = service;
            this.locked = true;
            this.checkBoxUseGroupSeparator.IsChecked = service.UseGroupSeparator;
            this.checkBoxUseLocalSetting.IsChecked = service.UseLocalSetting;
            this.comboBoxDecimalSeparator.SetSelectedStringItem(service.DecimalSeparator);
            this.numericDecimalDigits.Value = service.DecimalDigits;
            this.comboBoxGroupSeparator.SetSelectedStringItem(service.GroupSeparator);
            this.numericGroupSize.Value = service.GroupSize;
            this.comboBoxNegativePattern.SelectedIndex = service.NegativePattern;

            this.Localize();
            this.locked = false;

            // Handlers are attached only after the initial values are set and locked is cleared,
            // so loading does not raise UpdateSample through these handlers.
            this.checkBoxUseGroupSeparator.Checked += this.CheckBoxUseGroupSeparatorCheckedChanged;
            this.checkBoxUseGroupSeparator.Unchecked += this.CheckBoxUseGroupSeparatorCheckedChanged;
            this.checkBoxUseLocalSetting.Checked += this.CheckBoxUseLocalSettingCheckedChanged;
            this.checkBoxUseLocalSetting.Unchecked += this.CheckBoxUseLocalSettingCheckedChanged;
            this.numericDecimalDigits.ValueChanged += this.NumericDecimalDigitsValueChanged;
            this.comboBoxNegativePattern.SelectionChanged += this.ComboBoxNegativePatternSelectionChanged;
            this.numericGroupSize.ValueChanged += this.NumericGroupSizeValueChanged;
        }

        private void Localize()
        {
            this.checkBoxUseGroupSeparator.Content = ElledorLocalization.Get("FormFormatEditor", "UseGroupSeparator");
            this.checkBoxUseLocalSetting.Content = ElledorLocalization.Get("FormFormatEditor", "UseLocalSetting");
            this.labelDecimalDigits.Text = ElledorLocalization.Get("FormFormatEditor", "DecimalDigits");
            this.labelDecimalSeparator.Text = ElledorLocalization.Get("FormFormatEditor", "DecimalSeparator");
            this.labelGroupSeparator.Text = ElledorLocalization.Get("FormFormatEditor", "GroupSeparator");
            this.labelGroupSize.Text = ElledorLocalization.Get("FormFormatEditor", "GroupSize");
            this.labelNegativePattern.Text = ElledorLocalization.Get("FormFormatEditor", "NegativePattern");
        }

        private void CheckBoxUseGroupSeparatorCheckedChanged(object sender, RoutedEventArgs e)
        {
            this.InvokeUpdateSample();
        }

        private void CheckBoxUseLocalSettingCheckedChanged(object sender, RoutedEventArgs e)
        {
            // Checking local settings disables the decimal digits, decimal separator, negative
            // pattern, group separator and group size inputs; the group-separator check box stays
            // enabled. An indeterminate state counts as unchecked, leaving the inputs enabled.
            this.numericDecimalDigits.IsEnabled = this.comboBoxDecimalSeparator.IsEnabled = this.comboBoxNegativePattern.IsEnabled =
            this.comboBoxGroupSeparator.IsEnabled = this.numericGroupSize.IsEnabled =
                !this.checkBoxUseLocalSetting.IsChecked.GetValueOrDefault();
            this.InvokeUpdateSample();
        }

        private void NumericDecimalDigitsValueChanged(object sender, EventArgs e)
        {
            this.InvokeUpdateSample();
        }

        private void NumericGroupSizeValueChanged(object sender, EventArgs e)
        {
            this.InvokeUpdateSample();
        }

        private void ComboBoxNegativePatternSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // Like the other handlers, it only triggers a save and a sample refresh; SaveSettings
            // reads the new index.
            this.InvokeUpdateSample();
        }
    }
}
