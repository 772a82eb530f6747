/*
 * Edits one data-bar condition zone: the column expression, brush type, positive and negative fill
 * and border colors, direction, and minimum and maximum settings. The constructor loads the values
 * into combo boxes, color boxes and text boxes, then draws a sample bar once. Selection and color
 * handlers redraw the sample as the user changes choices. Combo box positions stand for enum
 * values, and the sample and enabling logic read those indices directly. Localized item lists come
 * from the owning editor page, and the column text can be opened in an expression editor.
 */
namespace Stimulsoft.Report.Design.RT.Conditions
{
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Base.RT.Extensions;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Controls.RT.Events;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Design.RT.Editors;
    using System;
    using Windows.ApplicationModel;
    using Windows.UI;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Navigation;
    using Windows.UI.Xaml.Shapes;

    internal sealed partial class ElledorDataBarConditionZoneControl : UserControl, IComponentConnector
    {
        private readonly ElledorConditionsEditorPage editorPage;
        private readonly ElledorDesignerControl designerControl;
        /// <summary>
        /// True while the constructor fills the controls; UpdateSample returns at once while it is
        /// set, so selection events raised by the assignments below do not draw a sample from
        /// half-loaded values.
        /// </summary>
        private readonly bool Lock;

        public ElledorDataBarConditionZoneControl(ElledorConditionsEditorPage editorPage, ElledorDesignerControl designerControl,
            string column, ElledorBrushType brushType, Color positiveColor, Color negativeColor,
            bool showBorder, Color positiveBorderColor, Color negativeBorderColor,
            ElledorDataBarDirection direction, ElledorMinimumType minimum, float minimumValue, ElledorMaximumType maximum, float maximumValue)
        {
            this.Lock = true;
            this.InitializeComponent();

            // In the XAML designer the method stops here, leaving the references null and Lock
            // true, so the sample is never drawn.
            if (DesignMode.DesignModeEnabled) return;

            this.editorPage = editorPage;
            this.designerControl = designerControl;

            // Runs before the SelectedIndex assignments because it sets the ItemsSource lists
            // those indices select into.
            this.Localize();

            // Index 1 is the gradient brush; every other brush type maps to index 0.
            this.comboBoxBrush.SelectedIndex = brushType == ElledorBrushType.Gradient ? 1 : 0;
            this.comboBoxBorders.SelectedIndex = showBorder ? 1 : 0;

            // Direction indices are 0 Default, 1 LeftToRight and 2 RightToLeft; a value matching
            // none leaves the selection as it is.
            if (direction == ElledorDataBarDirection.Default) this.comboBoxDirection.SelectedIndex = 0;
            if (direction == ElledorDataBarDirection.LeftToRight) this.comboBoxDirection.SelectedIndex = 1;
            if (direction == ElledorDataBarDirection.RightToLeft) this.comboBoxDirection.SelectedIndex = 2;

            // Minimum indices are 0 Auto, 1 Percent, 2 Value and 3 Minimum; the number is shown
            // whatever the type, though it can only be edited for Percent or Value.
            if (minimum == ElledorMinimumType.Auto) this.comboBoxMinimum.SelectedIndex = 0;
            if (minimum == ElledorMinimumType.Percent) this.comboBoxMinimum.SelectedIndex = 1;
            if (minimum == ElledorMinimumType.Value) this.comboBoxMinimum.SelectedIndex = 2;
            if (minimum == ElledorMinimumType.Minimum) this.comboBoxMinimum.SelectedIndex = 3;
            this.textBoxMinimum.Text = minimumValue.ToString();

            if (maximum == ElledorMaximumType.Auto) this.comboBoxMaximum.SelectedIndex = 0;
            if (maximum == ElledorMaximumType.Percent) this.comboBoxMaximum.SelectedIndex = 1;
            if (maximum == ElledorMaximumType.Value) this.comboBoxMaximum.SelectedIndex = 2;
            if (maximum == ElledorMaximumType.Maximum) this.comboBoxMaximum.SelectedIndex = 3;
            this.textBoxMaximum.Text = maximumValue.ToString();

            // A null or empty column shows the page's no-condition text instead.
            if (string.IsNullOrEmpty(column)) column = editorPage.LocalizeNoCondition;
            this.textBoxColumnRun.Text = column;

            this.colorBoxPositiveColor.SelectedBrush = new SolidColorBrush(positiveColor);
            this.colorBoxNegativeColor.SelectedBrush = new SolidColorBrush(negativeColor);
            this.colorBoxPositiveBorderColor.SelectedBrush = new SolidColorBrush(positiveBorderColor);
            this.colorBoxNegativeBorderColor.SelectedBrush = new SolidColorBrush(negativeBorderColor);

            // Cleared before the single UpdateSample call so the first sample uses every loaded
            // value.
            this.Lock = false;

            UpdateSample();
        }

        private void Localize()
        {
            this.labelColumn.Text = ElledorLocalization.Get("PropertyMain", "Column") + ":";

            this.labelPositive.Text = ElledorLocalization.Get("PropertyMain", "Positive") + ":";
            this.labelNegative.Text = ElledorLocalization.Get("PropertyMain", "Negative") + ":";
            this.labelBrush.Text = ElledorLocalization.Get("PropertyMain", "BrushType") + ":";
            this.labelBorders.Text = ElledorLocalization.Get("PropertyMain", "Borders") + ":";
            this.labelSample.Text = ElledorLocalization.Get("FormFormatEditor", "Sample") + ":";
            this.labelDirection.Text = ElledorLocalization.Get("PropertyMain", "Direction") + ":";

            this.labelType.Text = ElledorLocalization.Get("PropertyMain", "Type") + ":";
            this.labelValue.Text = ElledorLocalization.Get("PropertyMain", "Value") + ":";
            this.labelMinimum.Text = ElledorLocalization.Get("PropertyMain", "Minimum") + ":";
            this.labelMaximum.Text = ElledorLocalization.Get("PropertyMain", "Maximum") + ":";

            this.comboBoxBrush.ItemsSource = editorPage.LocalizeBrushItems;
            this.comboBoxBorders.ItemsSource = editorPage.LocalizeBordersItems;
            this.comboBoxDirection.ItemsSource = editorPage.LocalizeDirectionItems;
            this.comboBoxMinimum.ItemsSource = editorPage.LocalizeMinimumItems;
            this.comboBoxMaximum.ItemsSource = editorPage.LocalizeMaximumItems;
        }

        private void UpdateSample()
        {
            if (this.Lock) return;

            // Only RightToLeft (index 2) anchors the bar on the right; Default and LeftToRight
            // both draw from the left.
            this.borderSampleIndicator.HorizontalAlignment = this.comboBoxDirection.SelectedIndex == 2 ? HorizontalAlignment.Right : HorizontalAlignment.Left;

            // The sample uses only the positive fill and border colors; the negative colors are
            // not drawn.
            if (this.comboBoxBrush.SelectedIndex == 0)
            {
                this.borderSampleIndicator.Fill = this.colorBoxPositiveColor.SelectedBrush;
            }
            else
            {
                // The gradient runs from the full color at the anchored end to a lightened copy at
                // the far end. LeftToRight puts the full color at offset 0 and the lighter one at
                // 1; RightToLeft reverses the stops so the full color sits on the right.
                var gradientStops = new GradientStopCollection();
                if (this.comboBoxDirection.SelectedIndex == 2)
                {
                    gradientStops.Add(ElledorColorHelper.Light(this.colorBoxPositiveColor.SelectedBrush.Color, 200), 0);
                    gradientStops.Add(this.colorBoxPositiveColor.SelectedBrush.Color, 1);
                }
                else
                {
                    gradientStops.Add(this.colorBoxPositiveColor.SelectedBrush.Color, 0);
                    gradientStops.Add(ElledorColorHelper.Light(this.colorBoxPositiveColor.SelectedBrush.Color, 200), 1);
                }
                // An angle of 0.0 makes the gradient run horizontally, along the bar.
                this.borderSampleIndicator.Fill = new LinearGradientBrush(gradientStops, 0.0);
            }

            // A null stroke removes the outline when borders are off.
            this.borderSampleIndicator.Stroke = this.comboBoxBorders.SelectedIndex == 1 ? this.colorBoxPositiveBorderColor.SelectedBrush : null;
        }

        private void ComboBoxMinimumSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The value box is editable only for Percent (1) or Value (2); Auto and Minimum take
            // no number.
            this.textBoxMinimum.IsEnabled = this.comboBoxMinimum.SelectedIndex == 1 || this.comboBoxMinimum.SelectedIndex == 2;
        }

        private void ComboBoxMaximumSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rule as the minimum: only Percent (1) or Value (2) enable the value box.
            this.textBoxMaximum.IsEnabled = this.comboBoxMaximum.SelectedIndex == 1 || this.comboBoxMaximum.SelectedIndex == 2;
        }

        /// <summary>
        /// Also fires while the constructor sets the index, but UpdateSample ignores it then
        /// because Lock is true.
        /// </summary>
        private void ComboBoxBrushSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateSample();
        }

        private void ComboBoxBordersSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The border color boxes are enabled only when borders are shown (index 1).
            this.colorBoxPositiveBorderColor.IsEnabled = this.comboBoxBorders.SelectedIndex == 1;
            this.colorBoxNegativeBorderColor.IsEnabled = this.comboBoxBorders.SelectedIndex == 1;
            UpdateSample();
        }

        /// <summary>
        /// Shared by all four color boxes; any color change redraws the sample.
        /// </summary>
        private void ColorsControlSelectedColorChanged(object sender, Color color)
        {
            UpdateSample();
        }

        /// <summary>
        /// The editor is limited to data sources and business objects, and the dictionary panel's
        /// current element is refreshed afterwards. As an async void handler, any exception from
        /// the await is not returned to the caller.
        /// </summary>
        private async void TextBoxColumnRunEditorButtonClick(object sender, EventArgs e)
        {
            var editor = new ElledorTextEditorForEditableTextBox(this.designerControl, sender, this.editorPage.bottomAppBar, false);
            editor.Start(Panels.ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, true,
                ElledorLocalization.Get("DesignerRT", "EditExpression"));

            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
        }
    }
}
