/*
 * Edits a boolean text format by letting the user pick, for false and for true, a display text and
 * a stored value from four combo boxes. The constructor fills the lists, selects the entries that
 * match the service's current settings, and only then clears Lock. After that, a selection change
 * copies every combo selection back into the service and raises UpdateSample. Display choices are
 * localized strings, while value choices are fixed English words.
 */
using System;
using Stimulsoft.Base;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Report.Design.RT.TextFormats;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.TextFormats
{
    internal sealed partial class ElledorBooleanEditorControl : Windows.UI.Xaml.Controls.UserControl, IElledorFormatEditor
    {
        #region Fields
        /// <summary>
        /// Format settings that the constructor reads and SaveSettings writes.
        /// </summary>
        private readonly ElledorBooleanFormatService service;
        /// <summary>
        /// True only while the constructor fills and preselects the combo boxes, so the selection
        /// handler ignores those changes.
        /// </summary>
        private bool Lock;
        #endregion

        #region Events
        /// <summary>
        /// Raised after the service has been updated, so listeners see the new settings.
        /// </summary>
        public event EventHandler UpdateSample;
        public void InvokeUpdateSample()
        {
            // Saving first is what makes the event carry the current selection; without it,
            // listeners would see the previous values.
            this.SaveSettings();
            if (this.UpdateSample != null) this.UpdateSample(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Saves all controls to service
        /// </summary>
        public void SaveSettings()
        {
            // A combo box with no selection yields a null SelectedItem, so that service property
            // becomes null.
            this.service.FalseDisplay = (string)this.comboBoxFalseDisplay.SelectedItem;
            this.service.TrueDisplay = (string)this.comboBoxTrueDisplay.SelectedItem;
            this.service.FalseValue = (string)this.comboBoxFalseValue.SelectedItem;
            this.service.TrueValue = (string)this.comboBoxTrueValue.SelectedItem;
        }

        private void Localize()
        {
            this.groupBoxFalse.Header = ElledorLocalization.Get("FormFormatEditor", "nameFalse", true);

            this.labelFalseDisplay.Text = ElledorLocalization.Get("FormFormatEditor", "BooleanDisplay", true);
            this.labelFalseValue.Text = ElledorLocalization.Get("FormFormatEditor", "BooleanValue", true);

            this.groupBoxTrue.Header = ElledorLocalization.Get("FormFormatEditor", "nameTrue", true);
            this.labelTrueDisplay.Text = ElledorLocalization.Get("FormFormatEditor", "BooleanDisplay", true);
            this.labelTrueValue.Text = ElledorLocalization.Get("FormFormatEditor", "BooleanValue", true);

            // The six display options are looked up in the current UI language, in the same order
            // as the value options added in the constructor.
            this.comboBoxFalseDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameFalse", true));
            this.comboBoxFalseDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameTrue", true));
            this.comboBoxFalseDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameNo", true));
            this.comboBoxFalseDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameYes", true));
            this.comboBoxFalseDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameOff", true));
            this.comboBoxFalseDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameOn", true));

            this.comboBoxTrueDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameFalse", true));
            this.comboBoxTrueDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameTrue", true));
            this.comboBoxTrueDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameNo", true));
            this.comboBoxTrueDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameYes", true));
            this.comboBoxTrueDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameOff", true));
            this.comboBoxTrueDisplay.Items.Add(ElledorLocalization.Get("FormFormatEditor", "nameOn", true));
        }

        public ElledorBooleanEditorControl(ElledorBooleanFormatService service)
        {
            this.InitializeComponent();

            // In the designer the method returns here, so service stays null and every list stays
            // empty.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.service = service;
            this.Localize();
            this.Lock = true;
            // Value options are fixed English words, unlike the localized display options.
            this.comboBoxFalseValue.Items.Add("False");
            this.comboBoxFalseValue.Items.Add("True");
            this.comboBoxFalseValue.Items.Add("No");
            this.comboBoxFalseValue.Items.Add("Yes");
            this.comboBoxFalseValue.Items.Add("Off");
            this.comboBoxFalseValue.Items.Add("On");

            this.comboBoxTrueValue.Items.Add("False");
            this.comboBoxTrueValue.Items.Add("True");
            this.comboBoxTrueValue.Items.Add("No");
            this.comboBoxTrueValue.Items.Add("Yes");
            this.comboBoxTrueValue.Items.Add("Off");
            this.comboBoxTrueValue.Items.Add("On");


            // Preselects the item that matches the stored string.
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxFalseDisplay, service.FalseDisplay);
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxTrueDisplay, service.TrueDisplay);

            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxFalseValue, service.FalseValue);
            ElledorComboBoxHelper.SetSelectedStringItem(this.comboBoxTrueValue, service.TrueValue);

            // From here on, user selections are saved and reported.
            this.Lock = false;
        }   

        /// <summary>
        /// Ignores changes while Lock is set, then saves all four selections and notifies
        /// listeners.
        /// </summary>
        private void ComboBoxFalseValueSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.Lock) return;
            this.InvokeUpdateSample();
        }
    }
}
