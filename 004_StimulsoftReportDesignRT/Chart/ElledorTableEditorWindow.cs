/*
 * A modal editor for a chart table's settings: the constructor copies each property of the passed
 * table object into checkboxes, color buttons and a font button, and OK writes every control's
 * value back onto that same object before setting DialogResult. Font editing goes through a
 * separate font dialog. Checking the font button opens it, and its Closed handler unchecks the
 * button and keeps the new font only when that dialog's result is true. Cancel closes without
 * writing anything, so the table object changes only on OK.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using System;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorTableEditorWindow : ElledorWindow
    {
        #region Fields
        private readonly ElledorDesignerControl designerControl;

        private readonly Report.Chart.IElledorChartTable defaultValue;

        /// <summary>
        /// Working copy of the font. It replaces the table's font only in ButtonOkClick, so a font
        /// picked in the dialog and then cancelled here leaves the table unchanged.
        /// </summary>
        private System.Drawing.Font fontValue;
        #endregion

        #region Methods
        private void Localize()
        {
            this.Title = "Table";

            this.labelAllowApplyStyle.Text = ElledorLocalization.Get("PropertyMain", "AllowApplyStyle");
            this.labelFont.Text = ElledorLocalization.Get("PropertyMain", "Font");
            this.labelGridLineColor.Text = ElledorLocalization.Get("PropertyMain", "GridLineColor");
            this.labelGridLinesHor.Text = ElledorLocalization.Get("PropertyMain", "GridLinesHor");
            this.labelGridLinesVert.Text = ElledorLocalization.Get("PropertyMain", "GridLinesVert");
            this.labelGridOutline.Text = ElledorLocalization.Get("PropertyMain", "GridOutline");
            this.labelMarkerVisible.Text = ElledorLocalization.Get("PropertyMain", "MarkerVisible");
            this.labelTextColor.Text = ElledorLocalization.Get("PropertyMain", "TextColor");
            this.labelVisible.Text = ElledorLocalization.Get("PropertyMain", "Visible");

            // The OK and Cancel buttons get localized automation names, which accessibility tools
            // read.
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok", 0));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel", 0));
        }

        private void ButtonFontChecked(object sender, RoutedEventArgs e)
        {
            var dialog = new ElledorFontDialogWindow();
            dialog.Closed += this.FontDialogWindowClosed;
            dialog.FontValue = this.fontValue;
            dialog.Show();
        }

        private void FontDialogWindowClosed(object sender, EventArgs e)
        {
            // The font button acts as a trigger for the dialog, so it is unchecked on every close,
            // whatever the result. Otherwise it would stay checked, and the next click would
            // uncheck it instead of raising Checked and reopening the dialog.
            this.buttonFont.IsChecked = false;

            var dialog = (ElledorFontDialogWindow)sender;
            if (dialog.DialogResult)
            {
                this.fontValue = dialog.FontValue;
                this.buttonFont.Content = this.fontValue.ToString();
            }
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // GetValueOrDefault turns a null (indeterminate) check state into false.
            this.defaultValue.AllowApplyStyle = this.checkBoxAllowApplyStyle.IsChecked.GetValueOrDefault();
            this.defaultValue.Font = this.fontValue;
            this.defaultValue.GridLineColor = this.colorButtonGridLineColor.SelectedBrush.Color;
            this.defaultValue.GridLinesHor = this.checkBoxGridLinesHor.IsChecked.GetValueOrDefault();
            this.defaultValue.GridLinesVert = this.checkBoxGridLinesVert.IsChecked.GetValueOrDefault();
            this.defaultValue.GridOutline = this.checkBoxGridOutline.IsChecked.GetValueOrDefault();
            this.defaultValue.MarkerVisible = this.checkBoxMarkerVisible.IsChecked.GetValueOrDefault();
            this.defaultValue.TextColor = this.colorButtonTextColor.SelectedBrush.Color;
            this.defaultValue.Visible = this.checkBoxVisible.IsChecked.GetValueOrDefault();
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
        
        public ElledorTableEditorWindow(ElledorDesignerControl designerControl, Report.Chart.IElledorChartTable defaultValue)
        {
            this.InitializeComponent();
            // In the XAML designer the constructor stops once the controls are built. No table
            // object is read, and the fields stay null.
            if (DesignMode.DesignModeEnabled) return;

            this.designerControl = designerControl;
            this.defaultValue = defaultValue;

            this.Localize();

            this.checkBoxAllowApplyStyle.IsChecked = defaultValue.AllowApplyStyle;

            this.fontValue = defaultValue.Font;
            // The font's ToString text serves as the button caption. FontDialogWindowClosed
            // refreshes it the same way.
            this.buttonFont.Content = this.fontValue.ToString();

            this.colorButtonGridLineColor.SelectedBrush = new Windows.UI.Xaml.Media.SolidColorBrush(defaultValue.GridLineColor);
            this.checkBoxGridLinesHor.IsChecked = defaultValue.GridLinesHor;
            this.checkBoxGridLinesVert.IsChecked = defaultValue.GridLinesVert;
            this.checkBoxGridOutline.IsChecked = defaultValue.GridOutline;
            this.checkBoxMarkerVisible.IsChecked = defaultValue.MarkerVisible;
            this.colorButtonTextColor.SelectedBrush = new Windows.UI.Xaml.Media.SolidColorBrush(defaultValue.TextColor);
            this.checkBoxVisible.IsChecked = defaultValue.Visible;

            // The handler is attached only after the controls are filled, so the font dialog opens
            // only when the user checks the button.
            this.buttonFont.Checked += this.ButtonFontChecked;
        }
    }
}
