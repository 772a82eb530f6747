/*
 * A modal dialog for editing text layout options. The constructor fills the two enum combo boxes,
 * localizes the labels and copies the remaining values from the given options into the controls;
 * it also keeps that object as the value behind TextOptionsValue. The OK handler checks the two
 * numeric boxes in turn and stops at the first one that fails to parse, marking it and leaving the
 * dialog open. Only when both parse does it write every control back into that object and set
 * DialogResult. Cancel closes the dialog without writing anything.
 */
namespace Stimulsoft.Report.Design.RT.PropertyGrid.Controls
{
    #region Using

    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Report.Design.RT.Helpers;
    using Windows.ApplicationModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Controls;

    #endregion

    internal sealed partial class ElledorTextOptionsWindow : ElledorWindow
    {
        private ElledorTextOptions textOptionsValue;
        public ElledorTextOptions TextOptionsValue
        {
            get
            {
                return textOptionsValue;
            }
        }
        #region Constructor

        public ElledorTextOptionsWindow(ElledorTextOptions defaultValue)
        {
            this.InitializeComponent();
            // In the designer, the method returns right after InitializeComponent, so no runtime
            // data or localization is needed for the preview.
            if (DesignMode.DesignModeEnabled)
                return;
            // OK later casts SelectedIndex straight back to the enum, so this depends on each
            // item's list position matching its numeric value.
            ElledorEnumHelper.FillValues(comboBoxHotkeyPrefix, typeof(System.Drawing.Text.HotkeyPrefix), defaultValue.HotkeyPrefix);
            ElledorEnumHelper.FillValues(comboBoxTrimming, typeof(System.Drawing.StringTrimming), defaultValue.Trimming);
            Localize();
            // The numbers are shown with the current culture's ToString and read back with
            // float.TryParse, which also uses the current culture.
            textBoxDistanceBetweenTabs.Text = defaultValue.DistanceBetweenTabs.ToString();
            textBoxFirstTabOffset.Text = defaultValue.FirstTabOffset.ToString();
            checkBoxLineLimit.IsChecked = defaultValue.LineLimit;
            checkBoxRightToLeft.IsChecked = defaultValue.RightToLeft;
            this.textOptionsValue = defaultValue;
        }

        #endregion

        private void Localize()
        {
            this.Title = ElledorLocalization.Get("PropertyMain", "TextOptions", true);
            labelDistanceBetweenTabs.Text = ElledorLocalization.Get("PropertyMain", "DistanceBetweenTabs", true);
            labelFirstTabOffset.Text = ElledorLocalization.Get("PropertyMain", "FirstTabOffset", true);
            labelHotkeyPrefix.Text = ElledorLocalization.Get("PropertyMain", "HotkeyPrefix", true);
            labelLineLimit.Text = ElledorLocalization.Get("PropertyMain", "LineLimit", true);
            labelRightToLeft.Text = ElledorLocalization.Get("PropertyMain", "RightToLeft", true);
            labelTrimming.Text = ElledorLocalization.Get("PropertyMain", "Trimming", true);
            AutomationProperties.SetName(buttonOK, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }

        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            float distanceBetweenTabs;
            // If this first parse fails, the method returns before checking the second field, so
            // that field's error marker keeps whatever state it had.
            if (!float.TryParse(textBoxDistanceBetweenTabs.Text, out distanceBetweenTabs))
            {
                this.textBoxDistanceBetweenTabs.ShowError = Visibility.Visible;
                return;
            }
            // Hiding the marker once the value parses clears an error left over from an earlier
            // click.
            textBoxDistanceBetweenTabs.ShowError = Visibility.Collapsed;
            float firstTabOffset;
            if (!float.TryParse(textBoxFirstTabOffset.Text, out firstTabOffset))
            {
                this.textBoxFirstTabOffset.ShowError = Visibility.Visible;
                return;
            }
            textBoxFirstTabOffset.ShowError = Visibility.Collapsed;
            // These writes happen only after both numbers have parsed, so a failed OK never leaves
            // the options half-updated.
            textOptionsValue.DistanceBetweenTabs = distanceBetweenTabs;
            textOptionsValue.FirstTabOffset = firstTabOffset;
            textOptionsValue.HotkeyPrefix = (System.Drawing.Text.HotkeyPrefix)comboBoxHotkeyPrefix.SelectedIndex;
            // GetValueOrDefault treats an indeterminate (null) checkbox state as false.
            textOptionsValue.LineLimit = this.checkBoxLineLimit.IsChecked.GetValueOrDefault();
            textOptionsValue.RightToLeft = this.checkBoxRightToLeft.IsChecked.GetValueOrDefault();
            textOptionsValue.Trimming = (System.Drawing.StringTrimming)comboBoxTrimming.SelectedIndex;
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // This closes the dialog without touching textOptionsValue or setting DialogResult to
            // true.
            this.Close();
        }
    }
}
