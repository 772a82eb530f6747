/*
 * A settings panel that edits an ElledorPercentageFormatService. The constructor fills the combo
 * boxes with fixed choices and loads the service's current values into the controls while Lock is
 * set. It then localizes the labels and attaches change handlers. Each attached handler calls
 * InvokeUpdateSample, which copies every control's value back into the service and raises
 * UpdateSample so a listener can refresh its sample. In design mode the constructor stops after
 * InitializeComponent, so the service stays null and saving does nothing.
 */
namespace Stimulsoft.Report.Design.RT.TextFormats
{
    using global::System;
    using global::Windows.ApplicationModel;
    using global::Windows.UI.Xaml;
    using global::Windows.UI.Xaml.Controls;
    using global::Stimulsoft.Controls.RT.Controls;
    using global::Stimulsoft.Report.Components.TextFormats;
    using global::Stimulsoft.Report.Design.RT.Helpers;
    using global::Stimulsoft.Base.Localization;


    internal sealed partial class ElledorPercentageEditorControl : UserControl, IElledorFormatEditor
    {
        #region Fields
        private EventHandler updateSample;
        private readonly ElledorPercentageFormatService service;
        /// <summary>
        /// Set only while the constructor loads the service's values into the controls, so
        /// SaveSettings cannot write half-loaded values back during that window.
        /// </summary>
        private readonly bool Lock;
        #endregion

        #region Events
        /// <summary>
        /// Add and remove avoid a lock. Each reads the current delegate, builds a combined or
        /// reduced one, and swaps it in with CompareExchange only if the field still holds what was
        /// read. If another thread changed it first, the loop retries from the newer value, so
        /// concurrent subscribers are not lost.
        /// </summary>
        public event EventHandler UpdateSample
        {
            add
            {
                EventHandler handler = updateSample;
                EventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    EventHandler combined = (EventHandler)System.Delegate.Combine(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref updateSample, combined, compareHandler);
                }
                while (handler != compareHandler);
            }
            remove
            {
                EventHandler handler = updateSample;
                EventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    EventHandler removed = (EventHandler)System.Delegate.Remove(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref updateSample, removed, compareHandler);
                }
                while (handler != compareHandler);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Saving comes first so subscribers that read the service when the event fires see the
        /// values just edited.
        /// </summary>
        public void InvokeUpdateSample()
        {
            SaveSettings();
            if (updateSample != null) updateSample(this, EventArgs.Empty);
        }

        public void SaveSettings()
        {
            // The service is null when the constructor returned early in design mode.
            if (Lock || service == null) return;
            service.UseGroupSeparator = checkBoxUseGroupSeparator.IsChecked ?? false;
            service.UseLocalSetting = checkBoxUseLocalSetting.IsChecked ?? false;
            // The cast yields null when nothing is selected, and that null is stored as the
            // separator.
            service.DecimalSeparator = (string)comboBoxDecimalSeparator.SelectedItem;
            service.DecimalDigits = numericDecimalDigits.Value;
            service.GroupSeparator = (string)comboBoxGroupSeparator.SelectedItem;
            service.GroupSize = numericGroupSize.Value;
            // Stored as a position in the list filled by the constructor: 0 is "-n %", 1 is "-n%"
            // and 2 is "-%n".
            service.NegativePattern = comboBoxNegativePattern.SelectedIndex;
        }


        private void Localize()
        {
            checkBoxUseGroupSeparator.Content = ElledorLocalization.Get("FormFormatEditor", "UseGroupSeparator", true);
            checkBoxUseLocalSetting.Content = ElledorLocalization.Get("FormFormatEditor", "UseLocalSetting", true);
            
            labelDecimalDigits.Text = ElledorLocalization.Get("FormFormatEditor", "DecimalDigits", true);
            labelDecimalSeparator.Text = ElledorLocalization.Get("FormFormatEditor", "DecimalSeparator", true);
            labelGroupSeparator.Text = ElledorLocalization.Get("FormFormatEditor", "GroupSeparator", true);
            labelGroupSize.Text = ElledorLocalization.Get("FormFormatEditor", "GroupSize", true);
            labelNegativePattern.Text = ElledorLocalization.Get("FormFormatEditor", "NegativePattern", true);
        }
        #endregion


        public ElledorPercentageEditorControl(ElledorPercentageFormatService service)
        {
            InitializeComponent();
            // Leaves the designer with the bare layout: no service, no items and no handlers.
            if (DesignMode.DesignModeEnabled) return;

            this.service = service;
            comboBoxDecimalSeparator.Items.Add(".");
            comboBoxDecimalSeparator.Items.Add(",");

            comboBoxGroupSeparator.Items.Add(" ");
            comboBoxGroupSeparator.Items.Add(".");
            comboBoxGroupSeparator.Items.Add(",");

            comboBoxNegativePattern.Items.Add("-n %");
            comboBoxNegativePattern.Items.Add("-n%");
            comboBoxNegativePattern.Items.Add("-%n");

            Lock = true;
            checkBoxUseGroupSeparator.IsChecked = service.UseGroupSeparator;
            checkBoxUseLocalSetting.IsChecked = service.UseLocalSetting;
            ElledorComboBoxHelper.SetSelectedStringItem(comboBoxDecimalSeparator, service.DecimalSeparator);
            numericDecimalDigits.Value = service.DecimalDigits;
            ElledorComboBoxHelper.SetSelectedStringItem(comboBoxGroupSeparator, service.GroupSeparator);
            numericGroupSize.Value = service.GroupSize;
            // The stored pattern is used directly as an index into the three patterns added above.
            comboBoxNegativePattern.SelectedIndex = service.NegativePattern;
            // Runs while Lock is still set, so label and checkbox text are in place before any
            // handler is attached.
            Localize();
            Lock = false;

            // Handlers are attached only after the initial values are loaded, so those assignments
            // do not raise UpdateSample. Checked and Unchecked share one handler, so toggling
            // either way refreshes the sample.
            checkBoxUseGroupSeparator.Checked += CheckBoxUseGroupSeparatorCheckedChanged;
            checkBoxUseGroupSeparator.Unchecked += CheckBoxUseGroupSeparatorCheckedChanged;
            checkBoxUseLocalSetting.Checked += CheckBoxUseLocalSettingCheckedChanged;
            checkBoxUseLocalSetting.Unchecked += CheckBoxUseLocalSettingCheckedChanged;
            numericDecimalDigits.ValueChanged += NumericDecimalDigitsValueChanged;
            numericGroupSize.ValueChanged += NumericGroupSizeValueChanged;
            comboBoxNegativePattern.SelectionChanged += ComboBoxNegativePatternSelectionChanged;
        }


        private void CheckBoxUseGroupSeparatorCheckedChanged(object sender, RoutedEventArgs e)
        {
            InvokeUpdateSample();
        }

        private void NumericDecimalDigitsValueChanged(object sender, EventArgs e)
        {
            InvokeUpdateSample();
        }

        private void NumericGroupSizeValueChanged(object sender, EventArgs e)
        {
            InvokeUpdateSample();
        }

        private void CheckBoxUseLocalSettingCheckedChanged(object sender, RoutedEventArgs e)
        {
            // The chained assignment gives all five custom-format controls the same state. They
            // are disabled when local settings are used, and a null IsChecked counts as unchecked,
            // which leaves them enabled.
            numericDecimalDigits.IsEnabled = comboBoxDecimalSeparator.IsEnabled =
                comboBoxNegativePattern.IsEnabled = comboBoxGroupSeparator.IsEnabled = numericGroupSize.IsEnabled = 
                    !(checkBoxUseLocalSetting.IsChecked ?? false);

            InvokeUpdateSample();
        }

        /// <summary>
        /// The selected index, not the text, is what SaveSettings stores for this box.
        /// </summary>
        private void ComboBoxNegativePatternSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            InvokeUpdateSample();
        }
    }
}
