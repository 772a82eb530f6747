/*
 * A user control edits the settings of a currency text format that are held in the service object
 * passed to its constructor. The constructor fills the option lists and sets every input from the
 * service while Lock is true, and only then attaches the change handlers. Each handled change goes
 * through InvokeUpdateSample, which copies all inputs back into the service with SaveSettings and
 * then raises UpdateSample so a listener can refresh a sample. The service is the shared state: it
 * is read once at construction and overwritten in full on each later handled change.
 */
using System;
using System.Globalization;
using System.Threading;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components.TextFormats;
using Stimulsoft.Report.Design.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.TextFormats
{
    internal sealed partial class ElledorCurrencyEditorControl : UserControl, IElledorFormatEditor
	{
        #region Events
        public event EventHandler UpdateSample;

        /// <summary>
        /// Saving before raising the event means UpdateSample listeners already find the service
        /// holding the current input values.
        /// </summary>
        public void InvokeUpdateSample()
        {
            SaveSettings();
            if (UpdateSample != null) 
                UpdateSample(this, EventArgs.Empty);
	    }
		#endregion
		
		/// <summary>
		/// Stays null when the control is created in the designer, because the constructor returns
		/// before assigning it; SaveSettings checks for that.
		/// </summary>
		private readonly ElledorCurrencyFormatService service;
		/// <summary>
		/// Being readonly, this can only be true inside the constructor, so SaveSettings is blocked
		/// only while the inputs are first being filled.
		/// </summary>
		private readonly bool Lock;
		
		public ElledorCurrencyEditorControl(ElledorCurrencyFormatService service)
		{
			this.InitializeComponent();
            // In the designer only the XAML is loaded, with no items, values or handlers.
            if (DesignMode.DesignModeEnabled)
                return;
		    
			this.service = service;
			Lock = true; //blocking actions

			Localize();

		    // The current culture's symbol is listed first; the others are added as char items,
		    // which is why SaveSettings reads the symbol with ToString rather than a string cast.
		    comboBoxCurrencySymbol.Items.Add(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol);
		    comboBoxCurrencySymbol.Items.Add('$');
		    comboBoxCurrencySymbol.Items.Add('€');
		    comboBoxCurrencySymbol.Items.Add('¢');
		    comboBoxCurrencySymbol.Items.Add('£');
		    comboBoxCurrencySymbol.Items.Add('¤');
		    comboBoxCurrencySymbol.Items.Add('¥');
		    comboBoxCurrencySymbol.Items.Add('₣');
		    comboBoxCurrencySymbol.Items.Add('₤');
		    comboBoxCurrencySymbol.Items.Add('₧');
		    comboBoxCurrencySymbol.Items.Add('₪');
		    comboBoxCurrencySymbol.Items.Add('₫');
		    comboBoxCurrencySymbol.Items.Add('฿');
		    comboBoxCurrencySymbol.Items.Add('₠');
		    comboBoxCurrencySymbol.Items.Add('₡');
		    comboBoxCurrencySymbol.Items.Add('₢');
		    comboBoxCurrencySymbol.Items.Add('₥');
		    comboBoxCurrencySymbol.Items.Add('₦');
		    comboBoxCurrencySymbol.Items.Add('₨');
		    comboBoxCurrencySymbol.Items.Add('₩');
		    comboBoxCurrencySymbol.Items.Add('₫');

            comboBoxDecimalSeparator.ItemsSource = new[] { ".", "," };
		    comboBoxGroupSeparator.ItemsSource = new[] { " ", ".", "," };
		    // The order matters because the selected index is stored directly as NegativePattern;
		    // the list follows the .NET CurrencyNegativePattern values 0 to 15, so "($n)" is 0 and
		    // "(n $)" is 15.
		    comboBoxNegativePattern.ItemsSource = new[]
		    {
		        "($n)",
                "-$n",
                "$-n",
                "$n-",
                "(n$)",
                "-n$",
                "n-$",
                "n$-",
                "-n $",
                "-$ n",
                "n $-",
                "$ n-",
                "$ -n",
                "n- $",
                "($ n)",
                "(n $)"
            };

		    // Setting values here raises no handler, because the subscriptions are only made
		    // further down.
		    checkBoxUseGroupSeparator.IsChecked = service.UseGroupSeparator;
            checkBoxUseLocalSetting.IsChecked = service.UseLocalSetting;
            comboBoxDecimalSeparator.SetSelectedStringItem(service.DecimalSeparator);
            numericDecimalDigits.Value = service.DecimalDigits;
            comboBoxGroupSeparator.SetSelectedStringItem(service.GroupSeparator);
            numericGroupSize.Value = service.GroupSize;
            comboBoxCurrencySymbol.SetSelectedStringItem(service.Symbol);
            // The positive pattern items come from the XAML, and the stored number is used as a
            // plain index into them.
            comboBoxPositivePattern.SelectedIndex = service.PositivePattern;
            comboBoxNegativePattern.SelectedIndex = service.NegativePattern;

            // Checked and Unchecked share one handler so both directions update the sample. The
            // symbol and separator lists get no handler, so a change there reaches the service on
            // the next handled change.
            checkBoxUseGroupSeparator.Checked += CheckBoxUseGroupSeparatorCheckedChanged;
            checkBoxUseGroupSeparator.Unchecked += CheckBoxUseGroupSeparatorCheckedChanged;
		    checkBoxUseLocalSetting.Checked += CheckBoxUseLocalSettingCheckedChanged;
		    checkBoxUseLocalSetting.Unchecked += CheckBoxUseLocalSettingCheckedChanged;
            numericDecimalDigits.ValueChanged += NumericDecimalDigitsValueChanged;
            numericGroupSize.ValueChanged += NumericGroupSizeValueChanged;
            comboBoxPositivePattern.SelectionChanged += ComboBoxPositivePatternSelectionChanged;
            comboBoxNegativePattern.SelectionChanged += ComboBoxNegativePatternSelectionChanged;

			Lock = false; //unlocking actions
		}

		public void SaveSettings()
		{
			// Returns while the constructor is still filling the inputs, and when there is no
			// service in the designer.
			if (this.Lock || this.service == null)
				return;
			
		    // An indeterminate (null) check state is saved as false.
		    service.UseGroupSeparator = checkBoxUseGroupSeparator.IsChecked.GetValueOrDefault();
            service.UseLocalSetting = checkBoxUseLocalSetting.IsChecked.GetValueOrDefault();

            service.DecimalSeparator = (string)comboBoxDecimalSeparator.SelectedItem;
            service.DecimalDigits = numericDecimalDigits.Value;
            
            service.GroupSeparator = (string)comboBoxGroupSeparator.SelectedItem;
            service.GroupSize = numericGroupSize.Value;
            
            service.Symbol = comboBoxCurrencySymbol.SelectedItem.ToString();
            service.PositivePattern = comboBoxPositivePattern.SelectedIndex;
            service.NegativePattern = comboBoxNegativePattern.SelectedIndex;
		}
		
		private void Localize()
        {
		    checkBoxUseGroupSeparator.Content = ElledorLocalization.Get("FormFormatEditor", "UseGroupSeparator", true);
		    checkBoxUseLocalSetting.Content = ElledorLocalization.Get("FormFormatEditor", "UseLocalSetting", true);
		    labelCurrencySymbol.Text = ElledorLocalization.Get("FormFormatEditor", "CurrencySymbol", true);
		    labelDecimalDigits.Text = ElledorLocalization.Get("FormFormatEditor", "DecimalDigits", true);
		    labelDecimalSeparator.Text = ElledorLocalization.Get("FormFormatEditor", "DecimalSeparator", true);
		    labelGroupSeparator.Text = ElledorLocalization.Get("FormFormatEditor", "GroupSeparator", true);
		    labelGroupSize.Text = ElledorLocalization.Get("FormFormatEditor", "GroupSize", true);
		    labelNegativePattern.Text = ElledorLocalization.Get("FormFormatEditor", "NegativePattern", true);
		    labelPositivePattern.Text = ElledorLocalization.Get("FormFormatEditor", "PositivePattern", true);
		}

        private void CheckBoxUseGroupSeparatorCheckedChanged(object sender, RoutedEventArgs e)
        {
            InvokeUpdateSample();
        }

        private void CheckBoxUseLocalSettingCheckedChanged(object sender, RoutedEventArgs e)
        {
            // Checking the local-settings box disables all seven format inputs; unchecking it
            // enables them again.
            numericDecimalDigits.IsEnabled =
                comboBoxCurrencySymbol.IsEnabled =
                    comboBoxDecimalSeparator.IsEnabled =
                        comboBoxNegativePattern.IsEnabled =
                            comboBoxPositivePattern.IsEnabled =
                                comboBoxGroupSeparator.IsEnabled =
                                    numericGroupSize.IsEnabled =
                                        !(checkBoxUseLocalSetting.IsChecked.GetValueOrDefault());
            InvokeUpdateSample();
        }

        /// <summary>
        /// Each value or selection handler only saves the inputs and raises UpdateSample through
        /// InvokeUpdateSample.
        /// </summary>
        private void NumericDecimalDigitsValueChanged(object sender, EventArgs e)
        {
            InvokeUpdateSample();
        }

        private void NumericGroupSizeValueChanged(object sender, EventArgs e)
        {
            InvokeUpdateSample();
        }

        private void ComboBoxPositivePatternSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            InvokeUpdateSample();
        }

        private void ComboBoxNegativePatternSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            InvokeUpdateSample();
        }
	}
}
