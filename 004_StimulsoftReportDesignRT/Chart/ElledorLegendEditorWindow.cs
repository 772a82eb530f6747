/*
 * Edits a chart legend in a dialog. The constructor copies each legend property into a control,
 * and the brush and the two fonts into private fields that sub-dialogs replace. The OK handler
 * first parses the numeric text boxes, stopping at the first bad one. Only if all of them parse
 * does it write every value back to the legend. Cancel only closes the window, so the legend stays
 * unchanged unless OK gets through validation.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorLegendEditorWindow : ElledorWindow
    {
        /// <summary>
        /// The legend is edited in place, but no property is assigned until ButtonOkClick passes
        /// all parsing checks.
        /// </summary>
        private readonly ElledorLegend legend;
        /// <summary>
        /// These are working copies of the font, title font and brush. The sub-dialogs replace
        /// them, and ButtonOkClick writes them to the legend only on OK.
        /// </summary>
        private System.Drawing.Font fontValue;
        private System.Drawing.Font titleFontValue;
        private Base.Drawing.ElledorBrush brush;

        public ElledorLegendEditorWindow(ElledorLegend legend)
        {
            this.InitializeComponent();

            // In the designer this returns before the legend is stored or any handler is wired, so
            // the controls keep their XAML defaults.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;

            this.legend = legend;

            this.Localize();

            // These fields must be filled before the font button captions below call ToString on
            // them.
            this.fontValue = legend.Font;
            this.titleFontValue = legend.TitleFont;
            this.brush = legend.Brush;

            this.checkBoxAllowApplyStyle.IsChecked = legend.AllowApplyStyle;
            this.colorButtonBorderColor.SelectedBrush = new SolidColorBrush(legend.BorderColor);
            // The brush button shows a bracketed, localized "Edit" label rather than a description
            // of the brush.
            this.buttonBrush.Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]";
            
            this.textBoxColumns.Text = legend.Columns.ToString();
            // ButtonOkClick casts the selected ElledorComboBoxItem's Tag back to this enum type,
            // so each item must carry its enum value in Tag.
            ElledorEnumHelper.FillValues(this.comboBoxDirection, typeof(ElledorLegendDirection), legend.Direction);
            this.buttonFont.Content = this.fontValue.ToString();
            this.checkBoxHideSeriesWithEmptyTitle.IsChecked = legend.HideSeriesWithEmptyTitle;
            ElledorEnumHelper.FillValues(this.comboBoxHorAlignment, typeof(ElledorLegendHorAlignment), legend.HorAlignment);
            this.textBoxHorSpacing.Text = legend.HorSpacing.ToString();
            this.colorButtonLabelsColor.SelectedBrush = new SolidColorBrush(legend.LabelsColor);
            ElledorEnumHelper.FillValues(this.comboBoxMarkerAlignment, typeof(ElledorMarkerAlignment), legend.MarkerAlignment);
            // The marker size is shown as "width;height", so 10 by 8 becomes "10;8". ButtonOkClick
            // splits on ';' to read it back.
            this.textBoxMarkerSize.Text = legend.MarkerSize.Width + ";" + legend.MarkerSize.Height;
            this.checkBoxMarkerBorder.IsChecked = legend.MarkerBorder;
            this.textBoxTitle.Text = legend.Title;
            this.colorButtonTitleColor.SelectedBrush = new SolidColorBrush(legend.TitleColor);
            this.buttonTitleFont.Content = this.titleFontValue.ToString();
            ElledorEnumHelper.FillValues(this.comboBoxVertAlignment, typeof(ElledorLegendVertAlignment), legend.VertAlignment);
            this.textBoxVertSpacing.Text = legend.VertSpacing.ToString();
            this.checkBoxVisible.IsChecked = legend.Visible;

            // The number input scope only changes the on-screen keyboard. It does not check the
            // text; the int.TryParse calls in ButtonOkClick do.
            this.textBoxColumns.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxHorSpacing.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxVertSpacing.InputScope = ElledorInputScopeHelpers.Number; 
            this.textBoxMarkerSize.InputScope = ElledorInputScopeHelpers.Number; 

            // These are toggle buttons that react to Checked. Each Closed handler sets IsChecked
            // back to false so the button can fire again.
            this.buttonBrush.Checked += this.ButtonBrushChecked;
            this.buttonFont.Checked += this.ButtonFontChecked;
            this.buttonTitleFont.Checked += this.ButtonTitleFontChecked;
        }

        private void Localize()
        {
            this.Title = ElledorLocalization.Get("PropertyMain", "Legend");
            this.labelAllowApplyStyle.Text = ElledorLocalization.Get("PropertyMain", "AllowApplyStyle");
            this.labelBorderColor.Text = ElledorLocalization.Get("PropertyMain", "BorderColor");
            this.labelBrush.Text = ElledorLocalization.Get("PropertyMain", "Brush");
            this.labelColumns.Text = ElledorLocalization.Get("PropertyMain", "Columns");
            this.labelDirection.Text = ElledorLocalization.Get("PropertyMain", "Direction");
            this.labelFont.Text = ElledorLocalization.Get("PropertyMain", "Font");
            this.labelHideSeriesWithEmptyTitle.Text = ElledorLocalization.Get("PropertyMain", "HideSeriesWithEmptyTitle");
            this.labelHorAlignment.Text = ElledorLocalization.Get("PropertyMain", "HorAlignment");
            this.labelHorSpacing.Text = ElledorLocalization.Get("PropertyMain", "HorSpacing");
            this.labelLabelsColor.Text = ElledorLocalization.Get("PropertyMain", "LabelsColor");
            this.labelMarkerAlignment.Text = ElledorLocalization.Get("PropertyMain", "MarkerAlignment");
            this.labelMarkerSize.Text = ElledorLocalization.Get("PropertyMain", "MarkerSize");
            this.labelMarkerBorder.Text = ElledorLocalization.Get("PropertyMain", "MarkerBorder");
            this.labelTitle.Text = ElledorLocalization.Get("PropertyMain", "Title");
            this.labelTitleColor.Text = ElledorLocalization.Get("PropertyMain", "TitleColor");
            this.labelTitleFont.Text = ElledorLocalization.Get("PropertyMain", "TitleFont");
            this.labelVertAlignment.Text = ElledorLocalization.Get("PropertyMain", "VertAlignment");
            this.labelVertSpacing.Text = ElledorLocalization.Get("PropertyMain", "VertSpacing");
            this.labelVisible.Text = ElledorLocalization.Get("PropertyMain", "Visible");
            
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }

        #region Handles
        /// <summary>
        /// The brush editor is a shared default instance, so Closed is subscribed on each open and
        /// removed in BrushEditorWindowClosed to keep handlers from piling up.
        /// </summary>
        private void ButtonBrushChecked(object sender, RoutedEventArgs e)
        {
            var window = ElledorBrushEditorWindow.DefaultBrushEditorWindow;
            window.Brush = this.brush;
            window.Closed += this.BrushEditorWindowClosed;
            window.Show();
        }

        private void BrushEditorWindowClosed(object sender, EventArgs e)
        {
            // Unchecking first means the button resets whether the editor was accepted or not.
            this.buttonBrush.IsChecked = false;
            var window = (ElledorBrushEditorWindow)sender;
            window.Closed -= this.BrushEditorWindowClosed;
            // If the editor was not accepted, the current working brush is kept.
            if (!window.DialogResult) return;
            this.brush = window.Brush;
        }

        private void ButtonFontChecked(object sender, RoutedEventArgs e)
        {
            // A new font dialog is created on each click, so its Closed handler is not removed
            // afterwards.
            var window = new ElledorFontDialogWindow { FontValue = this.fontValue };
            window.Closed += this.FontDialogWindowClosed;
            window.Show();
        }

        private void FontDialogWindowClosed(object sender, EventArgs e)
        {
            // The toggle resets before the result is checked, so a cancelled dialog still releases
            // the button.
            this.buttonFont.IsChecked = false;
            var window = (ElledorFontDialogWindow) sender;
            if (!window.DialogResult) return;
            this.fontValue = window.FontValue;
            // The caption is refreshed here because the new font reaches the legend only when OK
            // is pressed.
            this.buttonFont.Content = this.fontValue.ToString();
        }

        private void ButtonTitleFontChecked(object sender, RoutedEventArgs e)
        {
            // This works the same way as the legend font dialog, but reads and writes
            // titleFontValue instead.
            var window = new ElledorFontDialogWindow { FontValue = this.titleFontValue };
            window.Closed += this.TitleFontDialogWindowClosed;
            window.Show();
        }

        private void TitleFontDialogWindowClosed(object sender, EventArgs e)
        {
            this.buttonTitleFont.IsChecked = false;
            var window = (ElledorFontDialogWindow) sender;
            // If the dialog is dismissed, the title font and its caption stay as they were.
            if (!window.DialogResult) return;
            this.titleFontValue = window.FontValue;
            this.buttonTitleFont.Content = this.titleFontValue.ToString();
        }

        /// <summary>
        /// All error markers are cleared first, so after this call only the first field that fails
        /// shows an error.
        /// </summary>
        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            this.textBoxColumns.ShowError = Visibility.Collapsed;
            this.textBoxHorSpacing.ShowError = Visibility.Collapsed;
            this.textBoxMarkerSize.ShowError = Visibility.Collapsed;
            this.textBoxVertSpacing.ShowError = Visibility.Collapsed;

            // Fields are checked in a fixed order: columns, horizontal spacing, marker size,
            // vertical spacing. The first failure marks its box, scrolls to a fixed offset for it
            // and returns without touching the legend.
            int columns;
            if (!int.TryParse(this.textBoxColumns.Text, out columns))
            {
                this.textBoxColumns.ShowError = Visibility.Visible;
                this.scrollViewer.ScrollToVerticalOffset(0);
                return;
            }

            int horSpacing;
            if (!int.TryParse(this.textBoxHorSpacing.Text, out horSpacing))
            {
                this.textBoxHorSpacing.ShowError = Visibility.Visible;
                this.scrollViewer.ScrollToVerticalOffset(280);
                return;
            }

            int markerSizeWidth;
            int markerSizeHeight;
            string[] split = this.textBoxMarkerSize.Text.Split(';');
            // "5;5" passes. "5" and "5;5;5" fail the length check, and "a;5" fails parsing. The
            // length test comes first, so split[1] is only read when it exists.
            if (split.Length != 2 || !int.TryParse(split[0], out markerSizeWidth) || !int.TryParse(split[1], out markerSizeHeight))
            {
                this.textBoxMarkerSize.ShowError = Visibility.Visible;
                this.scrollViewer.ScrollToVerticalOffset(400);
                return;
            }

            int vertSpacing;
            if (!int.TryParse(this.textBoxVertSpacing.Text, out vertSpacing))
            {
                this.textBoxVertSpacing.ShowError = Visibility.Visible;
                this.scrollViewer.ScrollToVerticalOffset(640);
                return;
            }

            // A null IsChecked from a three-state check box is stored as false. The other check
            // boxes below follow the same rule.
            this.legend.AllowApplyStyle = this.checkBoxAllowApplyStyle.IsChecked ?? false;
            // Only the Color of the selected SolidColorBrush is kept.
            this.legend.BorderColor = this.colorButtonBorderColor.SelectedBrush.Color;
            this.legend.Columns = columns;
            // The enum value comes from the Tag set on the selected item when the combo box was
            // filled.
            this.legend.Direction = (ElledorLegendDirection)((ElledorComboBoxItem)this.comboBoxDirection.SelectedItem).Tag;
            this.legend.HideSeriesWithEmptyTitle = this.checkBoxHideSeriesWithEmptyTitle.IsChecked ?? false;
            this.legend.HorAlignment = (ElledorLegendHorAlignment)((ElledorComboBoxItem)this.comboBoxHorAlignment.SelectedItem).Tag;
            this.legend.HorSpacing = horSpacing;
            this.legend.LabelsColor = this.colorButtonLabelsColor.SelectedBrush.Color;
            this.legend.MarkerAlignment = (ElledorMarkerAlignment)((ElledorComboBoxItem)this.comboBoxMarkerAlignment.SelectedItem).Tag;
            // These are the width and height already parsed from the "width;height" text.
            this.legend.MarkerSize = new System.Drawing.Size(markerSizeWidth, markerSizeHeight);
            this.legend.MarkerBorder = this.checkBoxMarkerBorder.IsChecked ?? false;
            this.legend.Title = this.textBoxTitle.Text;
            this.legend.TitleColor = this.colorButtonTitleColor.SelectedBrush.Color;
            this.legend.VertAlignment = (ElledorLegendVertAlignment)((ElledorComboBoxItem)this.comboBoxVertAlignment.SelectedItem).Tag;
            this.legend.VertSpacing = vertSpacing;
            this.legend.Visible = this.checkBoxVisible.IsChecked ?? false;

            // The brush and fonts come from the working fields, not from controls, because
            // sub-dialogs edited them separately.
            this.legend.Brush = this.brush;
            this.legend.Font = this.fontValue;
            this.legend.TitleFont = this.titleFontValue;

            // DialogResult true tells the caller the legend was updated. This window checks the
            // same flag on its own sub-dialogs.
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult leaves the legend exactly as it was when the
            // window opened.
            this.Close();
        }
        #endregion
    }
}
