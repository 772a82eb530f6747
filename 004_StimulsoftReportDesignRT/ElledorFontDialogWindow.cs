/*
 * A font picker. Build fills the name, size and style lists, and the FontValue setter pushes a
 * font into those lists and the checkboxes through ApplyFont. The selection, checkbox and text-box
 * handlers write the user's choices back into that same font object and refresh a preview label.
 * Lock suppresses the preview while ApplyFont moves selections itself, and two dirty flags make
 * the text boxes commit typed values only when focus leaves after an edit. OK revalidates both
 * boxes before setting DialogResult, and Cancel just closes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using FontStyle = System.Drawing.FontStyle;

#endregion

namespace Stimulsoft.Report.Design.RT
{
    internal sealed partial class ElledorFontDialogWindow : ElledorWindow
    {
        #region Fields

        /// <summary>
        /// True only while ApplyFont runs. UpdateSample returns at once while it is set, so
        /// selection handlers fired during ApplyFont still edit fontValue but redraw nothing until
        /// the single refresh at its end.
        /// </summary>
        private bool Lock;

        /// <summary>
        /// Set by any edit in the name box and cleared once a non-empty name is committed or a list
        /// choice replaces the text; TextBoxFontLostFocus does nothing while it is false.
        /// </summary>
        private bool fontNameChanged;

        /// <summary>
        /// Same role as fontNameChanged, for the size box.
        /// </summary>
        private bool fontSizeChanged;

        /// <summary>
        /// Shown until a caller assigns FontValue; the handlers assign Name, Size and Style on this
        /// object rather than creating a new one.
        /// </summary>
        private System.Drawing.Font fontValue = new System.Drawing.Font("Arial", 12);

        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the object the handlers keep editing, so it carries the current
        /// choices even before OK is pressed.
        /// </summary>
        public System.Drawing.Font FontValue
        {
            get
            {
                return this.fontValue;
            }

            set
            {
                this.fontValue = value;
                this.ApplyFont();
            }
        }

        #endregion

        #region Methods

        private void Localize()
        {
            this.Title = ElledorLocalization.Get("PropertyMain", "Font");
            this.labelName.Text = ElledorLocalization.Get("PropertyMain", "FontName") + ":";
            this.labelFontStyle.Text = ElledorLocalization.Get("FormStyleDesigner", "Style") + ":";
            this.labelSize.Text = ElledorLocalization.Get("FormPageSetup", "Size");

            this.checkBoxStrikeout.Content = ElledorLocalization.Get("PropertyMain", "FontStrikeout");
            this.checkBoxUnderline.Content = ElledorLocalization.Get("PropertyMain", "FontUnderline");

            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }

        /// <summary>
        /// Fills the lists once. The style order matters because ApplyFont and
        /// ListBoxFontStyleSelectionChanged map indexes 0 to 3 to Regular, Italic, Bold and Bold
        /// Italic.
        /// </summary>
        private void Build()
        {
            #region Fill Font

            int index = 0;
            var fonts = ElledorFontHelper.GetSystemFonts();
            int len = fonts.Count;
            while (index < len)
            {
                this.listBoxFont.Items.Add(fonts[index++]);
            }
            #endregion

            #region Fill Font size

            index = 0;
            // Entries are later unboxed with (float) in ApplyFont and ListBoxSizeSelectionChanged,
            // so each must be a boxed float.
            List<object> sizes = ElledorFontHelper.GetSizesFont();
            len = sizes.Count;
            while (index < len)
            {
                this.listBoxSize.Items.Add(sizes[index++]);
            }
            #endregion

            this.listBoxFontStyle.Items.Add("Regular");
            this.listBoxFontStyle.Items.Add("Italic");
            this.listBoxFontStyle.Items.Add("Bold");
            this.listBoxFontStyle.Items.Add("Bold Italic");
        }

        /// <summary>
        /// Selects the entries matching fontValue by linear search with exact equality. A missing
        /// size or name is appended and selected; for example, size 13 on a list without 13 becomes
        /// its last item, and later calls then find it.
        /// </summary>
        private void ApplyFont()
        {
            #region Size

            Lock = true;
            int index = 0;
            int index1 = -1;
            float needSize = this.fontValue.Size;
            while (index < this.listBoxSize.Items.Count)
            {
                if ((float)this.listBoxSize.Items[index] == needSize)
                {
                    index1 = index;
                    break;
                }
                index++;
            }
            if (index1 == -1)
            {
                this.listBoxSize.Items.Add(needSize);
                this.listBoxSize.SelectedIndex = this.listBoxSize.Items.Count - 1;
            }
            else
            {
                this.listBoxSize.SelectedIndex = index1;
            }
            #endregion

            #region Font

            index1 = -1;
            index = 0;
            string needName = this.fontValue.Name;
            while (index < this.listBoxFont.Items.Count)
            {
                if ((string)this.listBoxFont.Items[index] == needName)
                {
                    index1 = index;
                    break;
                }
                index++;
            }
            if (index1 == -1)
            {
                this.listBoxFont.Items.Add(needName);
                this.listBoxFont.SelectedIndex = this.listBoxFont.Items.Count - 1;
            }
            else
            {
                this.listBoxFont.SelectedIndex = index1;
            }
            #endregion

            System.Drawing.FontStyle style = this.fontValue.Style;
            // The style index comes from Bold and Italic alone: both gives 3, Bold only 2, Italic
            // only 1, neither 0. Underline and strikeout go to the checkboxes instead.
            if (!this.fontValue.Bold && !this.fontValue.Italic) this.listBoxFontStyle.SelectedIndex = 0;
            else if (this.fontValue.Bold && this.fontValue.Italic) this.listBoxFontStyle.SelectedIndex = 3;
            else if (this.fontValue.Bold) this.listBoxFontStyle.SelectedIndex = 2;
            else if (this.fontValue.Italic) this.listBoxFontStyle.SelectedIndex = 1;
            this.checkBoxUnderline.IsChecked = (style & System.Drawing.FontStyle.Underline) != 0;
            this.checkBoxStrikeout.IsChecked = (style & System.Drawing.FontStyle.Strikeout) != 0;
            this.fontValue.Style = style;
            Lock = false;

            this.UpdateSample();
        }

        /// <summary>
        /// Copies name, size, italic and bold into the preview label; underline and strikeout are
        /// not previewed.
        /// </summary>
        private void UpdateSample()
        {
            if (Lock) return;

            this.labelSample.FontFamily = new FontFamily(this.fontValue.Name);
            this.labelSample.FontSize = this.fontValue.Size;
            this.labelSample.FontStyle = this.fontValue.Italic ? Windows.UI.Text.FontStyle.Italic : Windows.UI.Text.FontStyle.Normal;
            this.labelSample.FontWeight = this.fontValue.Bold ? Windows.UI.Text.FontWeights.Bold : Windows.UI.Text.FontWeights.Normal;
        }

        /// <summary>
        /// OK is enabled only when neither box shows an error, and this is recomputed only from the
        /// lost-focus handlers.
        /// </summary>
        private void UpdateButtonState()
        {
            this.buttonOK.IsEnabled =
                this.textBoxSize.ShowError == Visibility.Collapsed &&
                this.textBoxFont.ShowError == Visibility.Collapsed;
        }

        #endregion

        #region Handlers
        private void TextBoxFontTextChanged(object sender, TextChangedEventArgs e)
        {
            this.fontNameChanged = true;
        }

        /// <summary>
        /// An empty name shows the error and keeps the flag set, so the check runs again on the
        /// next focus loss.
        /// </summary>
        private void TextBoxFontLostFocus(object sender, RoutedEventArgs e)
        {
            if (this.fontNameChanged)
            {
                if (this.textBoxFont.Text.Length == 0)
                {
                    this.textBoxFont.ShowError = Visibility.Visible;
                }
                else
                {
                    this.textBoxFont.ShowError = Visibility.Collapsed;
                    this.fontNameChanged = false;
                    this.fontValue.Name = this.textBoxFont.Text;
                    this.UpdateSample();
                }

                UpdateButtonState();
            }
        }

        private void TextBoxSizeTextChanged(object sender, TextChangedEventArgs e)
        {
            this.fontSizeChanged = true;
        }

        /// <summary>
        /// Text that fails float parsing, or parses to zero or below (for example "abc" or "-2"),
        /// shows the error and leaves fontValue unchanged.
        /// </summary>
        private void TextBoxSizeLostFocus(object sender, RoutedEventArgs e)
        {
            if (this.fontSizeChanged)
            {
                float newValue;
                if (!float.TryParse(this.textBoxSize.Text, out newValue) || (newValue <= 0))
                {
                    this.textBoxSize.ShowError = Visibility.Visible;
                }
                else
                {
                    this.textBoxSize.ShowError = Visibility.Collapsed;
                    this.fontSizeChanged = false;
                    this.fontValue.Size = newValue;
                    this.UpdateSample();
                }

                UpdateButtonState();
            }
        }

        /// <summary>
        /// The list choice replaces any pending typed name, so the error is hidden and the dirty
        /// flag cleared.
        /// </summary>
        private void ListBoxFontSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.textBoxFont.ShowError = Visibility.Collapsed;
            this.fontValue.Name = (string)this.listBoxFont.SelectedItem;
            this.textBoxFont.Text = this.fontValue.Name;
            this.fontNameChanged = false;
            this.UpdateSample();
        }

        private void ListBoxSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.textBoxSize.ShowError = Visibility.Collapsed;
            // Unboxed as float; the box then shows float.ToString of it.
            this.fontValue.Size = (float)this.listBoxSize.SelectedItem;
            this.textBoxSize.Text = this.fontValue.Size.ToString();
            this.fontSizeChanged = false;
            this.UpdateSample();
        }

        /// <summary>
        /// Rebuilds the whole style from the list index plus both checkboxes, which is why it also
        /// serves as the checkbox handler. XOR acts as adding here because the base styles never
        /// contain Strikeout or Underline; for example, Bold with underline checked gives
        /// Bold|Underline.
        /// </summary>
        private void ListBoxFontStyleSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.textBoxFontStyle.Text = (string)this.listBoxFontStyle.SelectedItem;
            System.Drawing.FontStyle fontStyle;
            switch (this.listBoxFontStyle.SelectedIndex)
            {
                default:
                    fontStyle = System.Drawing.FontStyle.Regular;
                    break;

                case 1:
                    fontStyle = System.Drawing.FontStyle.Italic;
                    break;

                case 2:
                    fontStyle = System.Drawing.FontStyle.Bold;
                    break;

                case 3:
                    fontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                    break;
            }

            if (this.checkBoxStrikeout.IsChecked == true) fontStyle = fontStyle ^ System.Drawing.FontStyle.Strikeout;
            if (this.checkBoxUnderline.IsChecked == true) fontStyle = fontStyle ^ System.Drawing.FontStyle.Underline;

            this.fontValue.Style = fontStyle;
            this.UpdateSample();
        }

        /// <summary>
        /// Handles Checked and Unchecked for both checkboxes; the style handler ignores its
        /// arguments, so nulls are passed.
        /// </summary>
        private void CheckBoxUnderlineCheckedUnchecked(object sender, RoutedEventArgs e)
        {
            this.ListBoxFontStyleSelectionChanged(null, null);
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Revalidates from the current text, since a typed value may never have been committed by
        /// a lost-focus event. Size must be at least 1 here, so 0.5 passes the lost-focus check but
        /// is rejected by OK.
        /// </summary>
        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            this.textBoxSize.ShowError = Visibility.Collapsed;
            this.textBoxFont.ShowError = Visibility.Collapsed;

            float newValue;
            if (!float.TryParse(this.textBoxSize.Text, out newValue) || (newValue < 1))
            {
                this.textBoxSize.ShowError = Visibility.Visible;
                return;
            }
            if (this.textBoxFont.Text.Length == 0)
            {
                this.textBoxFont.ShowError = Visibility.Visible;
                return;
            }

            // Reached only when both checks pass; a failure returns with just the error shown and
            // no result set.
            this.fontValue.Size = newValue;
            this.fontValue.Name = this.textBoxFont.Text;
            this.DialogResult = true;
        }
        #endregion

        /// <summary>
        /// In design mode only InitializeComponent runs. Handlers are attached after Build, so
        /// filling the lists triggers none of them.
        /// </summary>
        public ElledorFontDialogWindow()
        {
            this.InitializeComponent();
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.Localize();
            this.Build();

            this.listBoxFont.SelectionChanged += this.ListBoxFontSelectionChanged;
            this.listBoxSize.SelectionChanged += this.ListBoxSizeSelectionChanged;
            this.listBoxFontStyle.SelectionChanged += this.ListBoxFontStyleSelectionChanged;

            this.checkBoxUnderline.Checked += this.CheckBoxUnderlineCheckedUnchecked;
            this.checkBoxUnderline.Unchecked += this.CheckBoxUnderlineCheckedUnchecked;
            this.checkBoxStrikeout.Checked += this.CheckBoxUnderlineCheckedUnchecked;
            this.checkBoxStrikeout.Unchecked += this.CheckBoxUnderlineCheckedUnchecked;

            this.textBoxFont.TextChanged += this.TextBoxFontTextChanged;
            this.textBoxFont.LostFocus += this.TextBoxFontLostFocus;

            this.textBoxSize.InputScope = ElledorInputScopeHelpers.Number;
            this.textBoxSize.TextChanged += this.TextBoxSizeTextChanged;
            this.textBoxSize.LostFocus += this.TextBoxSizeLostFocus;
        }
    }
}
