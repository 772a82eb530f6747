/*
 * Edits one color-scale condition zone: the data column, a two- or three-color scale, and for the
 * minimum, mid and maximum points their kind, number and color, with a gradient preview of the
 * chosen colors. The constructor fills every control from its arguments while Lock is set, then
 * clears Lock and draws the preview once. Selection and color handlers then enable or disable the
 * dependent inputs and redraw the preview through UpdateSample. The column button opens an
 * expression editor tied to the designer and the page's bottom app bar.
 */
using Stimulsoft.Base;
using Stimulsoft.Report.Components;
using Stimulsoft.Controls.RT.Controls;
using Windows.ApplicationModel;
using Windows.Graphics.Display;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Helper.RT.Helpers;
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.RT.Extensions;

namespace Stimulsoft.Report.Design.RT.Conditions
{
    internal sealed partial class ElledorColorScaleConditionZoneControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Supplies the localized item lists, the no-condition text and the bottom app bar used by
        /// this control.
        /// </summary>
        private readonly ElledorConditionsEditorPage editorPage;
        /// <summary>
        /// Supplies the dictionary panel service refreshed after the column expression is edited.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;

        /// <summary>
        /// While true, UpdateSample returns at once, so preview redraws triggered while the
        /// constructor sets up the controls are skipped.
        /// </summary>
        private bool Lock;
        #endregion

        #region Methods
        public ElledorColorScaleConditionZoneControl(ElledorConditionsEditorPage editorPage, ElledorDesignerControl designerControl,
            string column, ElledorColorScaleType scaleType,
			Color minimumColor, Color midColor, Color maximumColor,
            ElledorMinimumType minimum, float minimumValue, ElledorMidType mid, float midValue, ElledorMaximumType maximum, float maximumValue)
        {
            Lock = true;

            this.InitializeComponent();
            // In the XAML designer the control returns here with Lock still true, so the preview
            // is never drawn.
            if (DesignMode.DesignModeEnabled) return;

            this.editorPage = editorPage;
            this.designerControl = designerControl;

            this.Localize();

            // Index 0 means two colors; every other scale type selects the three-color entry.
            comboBoxScaleType.SelectedIndex = scaleType == ElledorColorScaleType.Color2 ? 0 : 1;

            // Each boundary kind maps to the same indices: Auto 0, Percent 1, Value 2.
            if (minimum == ElledorMinimumType.Auto) comboBoxMinimum.SelectedIndex = 0;
            if (minimum == ElledorMinimumType.Percent) comboBoxMinimum.SelectedIndex = 1;
            if (minimum == ElledorMinimumType.Value) comboBoxMinimum.SelectedIndex = 2;
            textBoxMinimum.Text = minimumValue.ToString();
            colorBoxMinimum.SelectedBrush = new SolidColorBrush(minimumColor);

            if (mid == ElledorMidType.Auto) comboBoxMid.SelectedIndex = 0;
            if (mid == ElledorMidType.Percent) comboBoxMid.SelectedIndex = 1;
            if (mid == ElledorMidType.Value) comboBoxMid.SelectedIndex = 2;
            textBoxMid.Text = midValue.ToString();
            colorBoxMid.SelectedBrush = new SolidColorBrush(midColor);

            if (maximum == ElledorMaximumType.Auto) comboBoxMaximum.SelectedIndex = 0;
            if (maximum == ElledorMaximumType.Percent) comboBoxMaximum.SelectedIndex = 1;
            if (maximum == ElledorMaximumType.Value) comboBoxMaximum.SelectedIndex = 2;
            textBoxMaximum.Text = maximumValue.ToString();
            colorBoxMaximum.SelectedBrush = new SolidColorBrush(maximumColor);

            // A null or empty column shows the page's no-condition text instead.
            if (string.IsNullOrEmpty(column)) column = this.editorPage.LocalizeNoCondition;
            textBoxColumnRun.Text = column;

            // Asks for a numeric on-screen keyboard for the three boundary values.
            textBoxMinimum.InputScope = ElledorInputScopeHelpers.Number;
            textBoxMid.InputScope = ElledorInputScopeHelpers.Number;
            textBoxMaximum.InputScope = ElledorInputScopeHelpers.Number;

            // Setup is finished, so the next call is allowed to build the first preview.
            this.Lock = false;

            this.UpdateSample();
        }

        private void Localize()
        {
            labelColumn.Text = ElledorLocalization.Get("PropertyMain", "Column", true) + ":";
            labelSample.Text = ElledorLocalization.Get("FormFormatEditor", "Sample", true) + ":";
            labelType.Text = ElledorLocalization.Get("PropertyMain", "Type", true) + ":";
            labelValue.Text = ElledorLocalization.Get("PropertyMain", "Value", true) + ":";
            labelColor.Text = ElledorLocalization.Get("PropertyMain", "Color", true) + ":";
            labelScaleType.Text = ElledorLocalization.Get("PropertyMain", "ColorScaleType", true) + ":";
            labelMinimum.Text = ElledorLocalization.Get("PropertyMain", "Minimum", true) + ":";
            labelMid.Text = ElledorLocalization.Get("PropertyMain", "Mid", true) + ":";
            labelMaximum.Text = ElledorLocalization.Get("PropertyMain", "Maximum", true) + ":";

            comboBoxScaleType.ItemsSource = this.editorPage.LocalizeScaleType;
            comboBoxMinimum.ItemsSource = this.editorPage.LocalizeMinimum;
            // The mid and maximum lists reuse the minimum list, so index 0, 1 and 2 mean the same
            // kinds in all three boxes.
            comboBoxMid.ItemsSource = this.editorPage.LocalizeMinimum;
            comboBoxMaximum.ItemsSource = this.editorPage.LocalizeMinimum;
        }

        internal void UpdateSample()
        {
            if (Lock) return;

            var gradientStops = new GradientStopCollection();
            // Index 0 draws a two-stop gradient; any other index adds the mid color halfway. With
            // red, yellow and green, the three-color sample runs red at offset 0, yellow at 0.5
            // and green at 1.
            if (comboBoxScaleType.SelectedIndex == 0)
            {
                gradientStops.Add(this.colorBoxMinimum.SelectedBrush.Color, 0);
                gradientStops.Add(this.colorBoxMaximum.SelectedBrush.Color, 1);
            }
            else
            {
                gradientStops.Add(this.colorBoxMinimum.SelectedBrush.Color, 0);
                gradientStops.Add(this.colorBoxMid.SelectedBrush.Color, 0.5);
                gradientStops.Add(this.colorBoxMaximum.SelectedBrush.Color, 1);
            }
            // An angle of 0 lays the gradient out horizontally, from the minimum color on the left
            // to the maximum color on the right.
            this.borderSampleIndicator.Fill = new LinearGradientBrush(gradientStops, 0);
        }
        #endregion

        #region Handlers

        private void ComboBoxScaleTypeSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // The mid controls are only usable for the three-color scale at index 1.
            var enabled = comboBoxScaleType.SelectedIndex == 1;
            this.comboBoxMid.IsEnabled = enabled;
            this.textBoxMid.IsEnabled = enabled;
            this.colorBoxMid.IsEnabled = enabled;

            this.UpdateSample();
        }

        private void ColorsControlSelectedColorChanged(object sender, Color color)
	    {
	        UpdateSample();
	    }

	    private void ComboBoxMinimumSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
	    {
	        // Auto at index 0 needs no number, so the value box is disabled for it.
	        this.textBoxMinimum.IsEnabled = comboBoxMinimum.SelectedIndex != 0;
	    }

	    private void ComboBoxMidSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
	    {
	        this.textBoxMid.IsEnabled = comboBoxMid.SelectedIndex != 0;
	    }

	    private void ComboBoxMaximumSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
	    {
	        this.textBoxMaximum.IsEnabled = comboBoxMaximum.SelectedIndex != 0;
	    }
        #endregion

        private async void TextBoxColumnRunEditorButtonClick(object sender, EventArgs e)
        {
            // The editor works on the clicked text box itself, so its result goes back into that
            // box.
            var editor = new ElledorTextEditorForEditableTextBox(this.designerControl, sender, this.editorPage.bottomAppBar, false);

            // Restricts the expression dictionary to data sources and business objects.
            editor.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, true, ElledorLocalization.Get("DesignerRT", "EditExpression", true));

            // Refreshes the designer's current dictionary element once the editor has been
            // started.
            await this.designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
        }
    }
}
