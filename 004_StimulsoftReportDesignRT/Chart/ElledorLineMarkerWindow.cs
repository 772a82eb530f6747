/*
 * Edits a chart marker through one cached dialog. A caller takes DefaultLineMarkerWindow and
 * assigns DefaultValue, which loads the marker's fields into the controls. The OK handler then
 * parses the text boxes and writes every field back onto that same marker object. The Step row and
 * the title depend on whether the marker is a line marker. Input errors appear in an error strip
 * that is created on first need and hidden whenever a value is loaded or OK is pressed again.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Design.RT.Helpers;

namespace Stimulsoft.Report.Design.RT.Chart
{
	internal sealed partial class ElledorLineMarkerWindow : ElledorWindow
	{
		/// <summary>
		/// Shared instance returned by DefaultLineMarkerWindow; it is built on first access and
		/// dropped by Collect.
		/// </summary>
		private static ElledorLineMarkerWindow defaultLineMarkerWindow;
		private ElledorWindowErrorControl windowErrorControl;
		private IElledorMarker defaultValue;

		private ElledorLineMarkerWindow()
		{
			this.InitializeComponent();
			// In the designer the constructor stops after InitializeComponent, so the labels and
			// the type list are not filled.
			if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

		    this.Localize();
		}

        public static ElledorLineMarkerWindow DefaultLineMarkerWindow
		{
			get
			{
				if (defaultLineMarkerWindow == null)
					defaultLineMarkerWindow = new ElledorLineMarkerWindow();
				
				return defaultLineMarkerWindow;
			}
		}

        /// <summary>
        /// Clears the cached window so that the next DefaultLineMarkerWindow access constructs and
        /// localizes a fresh one.
        /// </summary>
        internal static void Collect()
        {
            defaultLineMarkerWindow = null;
        }

        public IElledorMarker DefaultValue
		{
			get
			{
				return defaultValue;
			}
			set
			{
			    // The value must not be null, since its properties are read straight away; any
			    // error left from an earlier edit is hidden first.
			    this.HideErrorMessage();

			    this.defaultValue = value;
			    
			    this.textBoxAngle.Text = this.defaultValue.Angle.ToString();
			    this.colorButtonBorderColor.SelectedBrush = new SolidColorBrush(this.defaultValue.BorderColor);
		        this.brushControl.Brush = this.defaultValue.Brush;
			    this.checkBoxShowInLegend.IsChecked = this.defaultValue.ShowInLegend;
			    this.textBoxSize.Text = this.defaultValue.Size.ToString();
			    // Assumes that combo box positions match the numeric values of the marker type
			    // enum; the OK handler casts the index back the same way.
			    this.comboBoxType.SelectedIndex = (int) this.defaultValue.Type;
			    this.checkBoxVisibility.IsChecked = this.defaultValue.Visible;

			    // Only line markers have a Step, so its row is shown and filled for them and
			    // collapsed otherwise, and the title follows the same choice.
			    var lineMarker = this.defaultValue as IElledorLineMarker;
			    if (lineMarker != null)
			    {
			        this.textBoxStep.Visibility = Visibility.Visible;
			        this.labelStep.Visibility = Visibility.Visible;
			        this.textBoxStep.Text = lineMarker.Step.ToString();
			        this.Title = ElledorLocalization.Get("PropertyMain", "LineMarker");
			    }
			    else
			    {
			        this.textBoxStep.Visibility = Visibility.Collapsed;
			        this.labelStep.Visibility = Visibility.Collapsed;
                    this.Title = ElledorLocalization.Get("PropertyMain", "Marker");
			    }

			    this.textBoxAngle.InputScope = ElledorInputScopeHelpers.Number;
                this.textBoxSize.InputScope = ElledorInputScopeHelpers.Number;
			}
		}

	    #region Methods
        private void Localize()
	    {
	        // This title is only a starting value; assigning DefaultValue replaces it with the
	        // line marker or marker caption.
	        this.Title = ElledorLocalization.Get("PropertyMain", "LineMarker");
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));

            this.labelAngle.Text = ElledorLocalization.Get("PropertyMain", "Angle");
            this.labelBorderColor.Text = ElledorLocalization.Get("PropertyMain", "BorderColor");
            this.labelBrush.Text = ElledorLocalization.Get("PropertyMain", "Brush");
            this.labelShowInLegend.Text = ElledorLocalization.Get("PropertyMain", "ShowInLegend");
            this.labelSize.Text = ElledorLocalization.Get("PropertyMain", "Size");
            this.labelStep.Text = ElledorLocalization.Get("PropertyMain", "Step");
            this.labelType.Text = ElledorLocalization.Get("PropertyMain", "Type");
            this.labelVisible.Text = ElledorLocalization.Get("PropertyMain", "Visible");

            ElledorEnumHelper.FillValues(this.comboBoxType, typeof(ElledorMarkerType), ElledorMarkerType.Default);
        }

	    private void ShowErrorMessage(string text)
	    {
	        // The error control is created once, placed in row 1 of rootGrid, and reused for later
	        // messages.
	        if (this.windowErrorControl == null)
	        {
	            this.windowErrorControl = new ElledorWindowErrorControl();

	            this.windowErrorControl.SetValue(Grid.RowProperty, 1);
	            this.rootGrid.Children.Add(this.windowErrorControl);
	        }

	        this.windowErrorControl.Show(text);
	    }

	    private void HideErrorMessage()
	    {
	        if (this.windowErrorControl == null)
	            return;

	        this.windowErrorControl.Hide();
	    }

		#endregion

		#region EventHandlers
		private void ButtonCancelClick(object sender, RoutedEventArgs e)
		{
		    this.Close();
		}

	    private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Fields are parsed in the order angle, size, step; the first check that sets
            // errorMessage shows that message and returns, leaving the marker unchanged.
            this.HideErrorMessage();

		    string errorMessage = null;
            float angle;
            ElledorParseValueHelper.CheckFloatValue(this.textBoxAngle.Text, this.labelAngle.Text, out angle, ref errorMessage);
            if (errorMessage != null)
            {
                this.ShowErrorMessage(errorMessage);
                return;
            }

            float size;
            ElledorParseValueHelper.CheckFloatValue(this.textBoxSize.Text, this.labelSize.Text, out size, ref errorMessage);
            if (errorMessage != null)
            {
                this.ShowErrorMessage(errorMessage);
                return;
            }

            double step;
            ElledorParseValueHelper.CheckDoubleValue(this.textBoxStep.Text, this.labelStep.Text, out step, ref errorMessage);
            if (errorMessage != null)
            {
                this.ShowErrorMessage(errorMessage);
                return;
            }

            // Writing starts only after all three values have parsed, so the marker is updated as
            // a whole or not at all.
            this.defaultValue.Angle = angle;
            this.defaultValue.BorderColor = this.colorButtonBorderColor.SelectedBrush.Color;
		    this.defaultValue.Brush = this.brushControl.Brush;
			this.defaultValue.ShowInLegend = this.checkBoxShowInLegend.IsChecked.GetValueOrDefault();
			this.defaultValue.Size = size;
			this.defaultValue.Type = (ElledorMarkerType)this.comboBoxType.SelectedIndex;
            this.defaultValue.Visible = this.checkBoxVisibility.IsChecked.GetValueOrDefault();

			var lineMarker = this.defaultValue as IElledorLineMarker;
			if (lineMarker != null) lineMarker.Step = step;

            // Setting DialogResult to true marks acceptance; Cancel closes without it and without
            // touching the marker.
            this.DialogResult = true;
		}
		#endregion
	}
}
