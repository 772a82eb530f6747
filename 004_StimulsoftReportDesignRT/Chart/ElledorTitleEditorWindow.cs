/*
 * Lets the user edit a chart title's alignment, dock, text, spacing, font, brush and flags in a
 * dialog, writing them back to the title only when OK is pressed. The constructor copies the
 * title's values into the controls, and keeps font and brush in fields because they are edited in
 * separate child dialogs. Those dialogs update the fields only when they close with a true
 * DialogResult. OK checks that spacing is an integer, then writes every value to the title, while
 * Cancel closes without touching it.
 */
using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.RT;
using Stimulsoft.Report.Chart;
using Stimulsoft.Base.Serializing;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Design.RT.Helpers;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;

namespace Stimulsoft.Report.Design.RT.Chart
{
    internal sealed partial class ElledorTitleEditorWindow : ElledorWindow
    {
        #region Fields
        /// <summary>
        /// The title being edited; it is changed only inside ButtonOkClick.
        /// </summary>
        private readonly IElledorChartTitle title;

        /// <summary>
        /// Pending font and brush, first copied from the title and then replaced by results of the
        /// child dialogs; applied to the title only on OK.
        /// </summary>
        private Font fontValue;
        private ElledorBrush brushValue;
        #endregion

        #region Constructor
        public ElledorTitleEditorWindow(IElledorChartTitle title)
        {
            this.InitializeComponent();
            // In the XAML designer the window is only built and not filled, so the title field
            // stays unset.
            if (DesignMode.DesignModeEnabled) return;

            this.title = title;

            this.Localize();

            this.fontValue = title.Font;
            this.brushValue = title.Brush; 

            ElledorEnumHelper.FillValues(this.comboBoxAlignment, typeof(StringAlignment), title.Alignment);
            this.checkBoxAllowApplyStyle.IsChecked = title.AllowApplyStyle;
            this.checkBoxAntialiasing.IsChecked = title.Antialiasing;
            // The brush button shows a bracketed localized caption rather than the brush itself,
            // and unlike the font button it is not refreshed after editing.
            this.buttonBrush.Content = string.Format("[{0}]", ElledorLocalization.Get("QueryBuilder", "Edit"));
            
            ElledorEnumHelper.FillValues(this.comboBoxDock, typeof(ElledorChartTitleDock), title.Dock);
            this.buttonFont.Content = this.fontValue.ToString();
            this.textBoxSpacing.Text = title.Spacing.ToString();
            this.textBoxText.Text = title.Text;
            this.checkBoxVisible.IsChecked = title.Visible;

            // Asks for a numeric on-screen keyboard; letters can still be typed, so ButtonOkClick
            // validates the text anyway.
            this.textBoxSpacing.InputScope = ElledorInputScopeHelpers.Number;

            this.buttonBrush.Checked += new RoutedEventHandler(this.ButtonBrushChecked);
            this.buttonFont.Checked += new RoutedEventHandler(this.ButtonFontChecked);
        }
        #endregion

        #region Methods
        private void Localize()
        {
            this.Title = ElledorLocalization.Get("PropertyMain", "Title");
            this.labelAlignment.Text = ElledorLocalization.Get("PropertyMain", "Alignment");
            this.labelAllowApplyStyle.Text = ElledorLocalization.Get("PropertyMain", "AllowApplyStyle");
            this.labelAntialiasing.Text = ElledorLocalization.Get("PropertyMain", "Antialiasing");
            this.labelBrush.Text = ElledorLocalization.Get("PropertyMain", "Brush");
            this.labelDock.Text = ElledorLocalization.Get("PropertyMain", "Dock");
            this.labelFont.Text = ElledorLocalization.Get("PropertyMain", "Font");
            this.labelSpacing.Text = ElledorLocalization.Get("PropertyMain", "Spacing");
            this.labelText.Text = ElledorLocalization.Get("PropertyMain", "Text");
            this.labelVisible.Text = ElledorLocalization.Get("PropertyMain", "Visible");

            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }

        private void ButtonBrushChecked(object sender, RoutedEventArgs e)
        {
            // The brush editor is a shared instance, not a new window per click, and it is seeded
            // with the pending brush.
            var editor = ElledorBrushEditorWindow.DefaultBrushEditorWindow;
            editor.Brush = this.brushValue;
            editor.Closed += this.BrushEditorWindowClosed;
            editor.Show();
        }

        private void BrushEditorWindowClosed(object sender, System.EventArgs e)
        {
            var editor = (ElledorBrushEditorWindow)sender;
            // A cancelled brush editor leaves the pending brush unchanged.
            if (!editor.DialogResult) return;
            this.brushValue = editor.Brush;
        }

        private void ButtonFontChecked(object sender, RoutedEventArgs e)
        {
            var window = new ElledorFontDialogWindow { FontValue = this.fontValue };
            window.Closed += this.FontDialogWindowClosed;
            window.Show();
        }

        private void FontDialogWindowClosed(object sender, System.EventArgs e)
        {
            var window = (ElledorFontDialogWindow)sender;
            if (!window.DialogResult) return;
            this.fontValue = window.FontValue;
            // Refreshes the button caption so it shows the newly chosen font.
            this.buttonFont.Content = this.fontValue.ToString();
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // Clears any error from an earlier attempt before validating again.
            this.textBoxSpacing.ShowError = Visibility.Collapsed;
            int spacing; 
            // For example "12" gives 12, but "abc", "1.5" or an empty box shows the error and
            // returns, so nothing is written and the window stays open.
            if (!int.TryParse(this.textBoxSpacing.Text, out spacing))
            {
                this.textBoxSpacing.ShowError = Visibility.Visible;
                return;
            }

            // The Tag of the selected combo box item holds the enum value, and it is cast back
            // here; the same applies to Dock below.
            this.title.Alignment = (StringAlignment)((ElledorComboBoxItem)this.comboBoxAlignment.SelectedItem).Tag; 
            // A null (indeterminate) check state is stored as false.
            this.title.AllowApplyStyle = this.checkBoxAllowApplyStyle.IsChecked.GetValueOrDefault();
            this.title.Antialiasing = this.checkBoxAntialiasing.IsChecked.GetValueOrDefault();
            this.title.Dock = (ElledorChartTitleDock)((ElledorComboBoxItem)this.comboBoxDock.SelectedItem).Tag;
            this.title.Spacing = spacing;
            this.title.Text = this.textBoxText.Text;
            this.title.Visible = this.checkBoxVisible.IsChecked.GetValueOrDefault();

            this.title.Brush = this.brushValue;
            this.title.Font = this.fontValue;

            // Only this path marks the edit as accepted; Cancel never sets DialogResult.
            this.DialogResult = true;
        }
        #endregion
    }
}
