/*
 * Edits a report's setup options on a navigation page. OnNavigatedTo takes the report from the
 * navigation parameter, fills the localized captions and combo box items, and then copies the
 * report's values into the controls. OnNavigatedFrom calls SaveState, which writes the control
 * values back onto the same report object. Combo box indexes are cast straight to and from enum
 * values, so the order in which Localize adds items decides which enum value each index means. The
 * unit is picked with radio buttons.
 */
#region Using directives

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Units;
using Stimulsoft.Report.Design.RT.Editors;

#endregion

namespace Stimulsoft.Report.Design.RT.Pages
{
	/// <summary>
	/// Represents a page ElledorReportSetup1. This class cannot be inherited. 
	/// </summary>
    internal sealed partial class ElledorReportSetup1Page : Page, IElledorEditorPage
    {
        #region Fields
        /// <summary>
        /// This is the report being edited. It is set only in OnNavigatedTo, and SaveState reads
        /// it, so SaveState depends on that navigation having happened first.
        /// </summary>
        private ElledorReport currentReport;
        #endregion

        #region Constructors
        public ElledorReportSetup1Page()
        {
            this.InitializeComponent();
        }
        #endregion

		#region Methods
		/// <summary>
		/// Copies every control back onto the report. A null check-box state counts as unchecked.
		/// </summary>
		public void SaveState()
		{		            
			this.currentReport.Collate = this.numericCollate.Value;
			this.currentReport.StopBeforePage = this.numericStopBeforePage.Value;
			this.currentReport.AutoLocalizeReportOnRun = this.checkBoxAutoLocalizeReportOnRun.IsChecked ?? false;
            this.currentReport.ConvertNulls = this.checkBoxConvertNulls.IsChecked ?? false;
			this.currentReport.CacheAllData = this.checkBoxCacheAllData.IsChecked ?? false;
            this.currentReport.RequestParameters = checkBoxRequestParameters.IsChecked ?? false;
            // The selected index is used as the enum ordinal. For example, the second item added
            // in Localize (index 1) becomes the enum value 1. These three casts depend on the item
            // order matching the enum order.
            this.currentReport.ParametersOrientation = (ElledorOrientation)this.comboBoxParametersOrientation.SelectedIndex;
            this.currentReport.NumberOfPass = (ElledorNumberOfPass)this.comboBoxNumberOfPass.SelectedIndex;
            this.currentReport.ReportCacheMode = (ElledorReportCacheMode)this.comboBoxReportCacheMode.SelectedIndex;

            // The radio buttons are tested in order and the first checked one wins. If none is
            // checked, the report keeps its current Unit.
            if (this.rbCentimetres.IsChecked ?? false)
            {
                this.currentReport.Unit = new ElledorCentimetersUnit();
            }
            else if (this.rbMillimeters.IsChecked ?? false)
            {
                this.currentReport.Unit = new ElledorMillimetersUnit();
            }
            else if (this.rbInch.IsChecked ?? false)
            {
                this.currentReport.Unit = new ElledorInchesUnit();
            }
            else if (this.rbHundredthsOfInch.IsChecked ?? false)
            {
                this.currentReport.Unit = new ElledorHundredthsOfInchUnit();
            }
		}

        /// <summary>
        /// Sets captions from the "FormReportSetup", "PropertyMain" and "PropertyEnum" localization
        /// sections and adds the combo box items that the index casts rely on.
        /// </summary>
        private void Localize()
        {
            this.labelReportCacheMode.Text = ElledorLocalization.Get("FormReportSetup", "labelReportCacheMode");
            this.labelNumberOfPass.Text =ElledorLocalization.Get("FormReportSetup", "labelNumberOfPass");
            this.labelCollate.Text = ElledorLocalization.Get("PropertyMain", "Collate");
            this.labelParametersOrientation.Text = ElledorLocalization.Get("PropertyMain", "ParametersOrientation");
            this.labelStopBeforePage.Text = ElledorLocalization.Get("PropertyMain", "StopBeforePage");

            this.checkBoxAutoLocalizeReportOnRun.Content = ElledorLocalization.Get("PropertyMain", "AutoLocalizeReportOnRun");
            this.checkBoxCacheAllData.Content = ElledorLocalization.Get("PropertyMain", "CacheAllData");
            this.checkBoxConvertNulls.Content = ElledorLocalization.Get("PropertyMain", "ConvertNulls");
            this.checkBoxRequestParameters.Content = ElledorLocalization.Get("PropertyMain", "RequestParameters");
            
            // The script language list holds only C#, which is preselected. SaveState never reads
            // this box.
            this.comboBoxLanguage.Items.Add("C#");
            this.comboBoxLanguage.SelectedIndex = 0;

            // Single pass is added before double pass, so indexes 0 and 1 line up with the casts
            // in SaveState and OnNavigatedTo.
            this.comboBoxNumberOfPass.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorNumberOfPassSinglePass"));
			this.comboBoxNumberOfPass.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorNumberOfPassDoublePass"));

			this.comboBoxReportCacheMode.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorReportCacheModeOff"));
			this.comboBoxReportCacheMode.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorReportCacheModeOn"));
			this.comboBoxReportCacheMode.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorReportCacheModeAuto"));

            this.comboBoxParametersOrientation.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorOrientationHorizontal"));
            this.comboBoxParametersOrientation.Items.Add(ElledorLocalization.Get("PropertyEnum", "ElledorOrientationVertical"));

            this.rbCentimetres.Content = ElledorLocalization.Get("PropertyEnum", "ElledorReportUnitTypeCentimeters");
            this.rbHundredthsOfInch.Content = ElledorLocalization.Get("PropertyEnum", "ElledorReportUnitTypeHundredthsOfInch");
            this.rbInch.Content = ElledorLocalization.Get("PropertyEnum", "ElledorReportUnitTypeInches");
            this.rbMillimeters.Content = ElledorLocalization.Get("PropertyEnum", "ElledorReportUnitTypeMillimeters");

            this.groupBoxMainParameters.Text = ElledorLocalization.Get("FormReportSetup", "groupMainParameters");
            this.groupBoxScript.Text = ElledorLocalization.Get("FormReportSetup", "groupScript");
            this.groupBoxUnit.Text = ElledorLocalization.Get("FormReportSetup", "groupUnits");
        }
		#endregion

        #region Handlers
        protected override void OnNavigatedTo(NavigationEventArgs e)
		{
            // The navigation parameter has to be an ElledorReport. Any other type makes this cast
            // throw InvalidCastException.
            this.currentReport = (ElledorReport)e.Parameter;

            // Localize runs before the values are loaded because the SelectedIndex assignments
            // below need the combo items to exist already.
            this.Localize();

            this.numericCollate.Value = this.currentReport.Collate;
            this.numericStopBeforePage.Value = this.currentReport.StopBeforePage;
            this.checkBoxAutoLocalizeReportOnRun.IsChecked = this.currentReport.AutoLocalizeReportOnRun;
            this.checkBoxConvertNulls.IsChecked = this.currentReport.ConvertNulls;
            this.checkBoxCacheAllData.IsChecked = this.currentReport.CacheAllData;
            this.checkBoxRequestParameters.IsChecked = this.currentReport.RequestParameters;
            // The enum is cast to int to choose the matching item, which mirrors the reverse cast
            // in SaveState.
            this.comboBoxParametersOrientation.SelectedIndex = (int)this.currentReport.ParametersOrientation;
            this.comboBoxNumberOfPass.SelectedIndex = (int)this.currentReport.NumberOfPass;
            this.comboBoxReportCacheMode.SelectedIndex = (int)this.currentReport.ReportCacheMode;
            
            // Any unit other than centimeters, millimeters or inches falls to the last branch and
            // checks the hundredths-of-inch button.
            if (this.currentReport.Unit is ElledorCentimetersUnit)
            {
                this.rbCentimetres.IsChecked = true;
            }
            else if (this.currentReport.Unit is ElledorMillimetersUnit)
            {
                this.rbMillimeters.IsChecked = true;
            }
            else if (this.currentReport.Unit is ElledorInchesUnit)
            {
                this.rbInch.IsChecked = true;
            }
            else
            {
                this.rbHundredthsOfInch.IsChecked = true;
            }
		}

        protected override void OnNavigatedFrom(NavigationEventArgs e)
		{
			// Any navigation away from the page writes the controls back, so edits are saved
			// without a separate confirm step.
			this.SaveState();
		}
		#endregion
    }
}
