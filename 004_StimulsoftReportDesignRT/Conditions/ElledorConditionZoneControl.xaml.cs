/*
 * Code-behind for a panel that edits one conditional-formatting rule: a stack of condition levels
 * combined by And or Or, the formatting applied when the rule matches, and a live "AaBbCc" preview
 * of that formatting. The constructor loads the initial values while preview refreshes are
 * suppressed, then draws the preview once. Toolbar handlers and popup callbacks write into the
 * shared fields (font, colors, sides, permissions, style) and then call CheckAllows and
 * UpdateSample. The eight-entry permissions array decides which chosen values the preview uses; a
 * selected style takes over the preview and disables the manual formatting buttons.
 */
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Panels;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;

namespace Stimulsoft.Report.Design.RT.Conditions
{
    internal sealed partial class ElledorConditionZoneControl
    {
        #region Fields
        private readonly ElledorConditionsEditorPage editorPage;
        private readonly ElledorDesignerControl designerControl;
        private readonly ElledorComponent component;
        private readonly bool blockUpdateSample;
        private ElledorFontDialogWindow fontDialogWindow;
        /// <summary>
        /// Border sides chosen in the borders popup; it is stored here and read by other code, but
        /// the preview never uses it.
        /// </summary>
        internal ElledorConditionBorderSides sides;
        /// <summary>
        /// One flag per formatting aspect, by index: 0 font name, 1 font size, 2 bold, 3 italic, 4
        /// underline, 5 text color, 6 back color, 7 borders. The permissions popup can replace the
        /// whole array.
        /// </summary>
        internal bool[] permissions = new bool[8];
        private ElledorBaseStyle selectedStyle;
        private Font selectedFont;
        /// <summary>
        /// Starts as red; the SelectedTextColor setter returns early when the new value equals the
        /// current one.
        /// </summary>
        private Color selectedTextColor = Colors.Red;
        private Color selectedBackColor;
        #endregion

        #region Constructor
        /// <summary>
        /// The parameters map to the widgets one to one, except perms, which is a flags value
        /// unpacked into the permissions array, and style, a style name that is resolved to a style
        /// object.
        /// </summary>
        public ElledorConditionZoneControl(ElledorConditionsEditorPage editorPage, ElledorDesignerControl designerControl, bool allowAssignExpression,
            ElledorComponent component, Color textColor, Color backColor, Font font, bool enabled, ElledorFilterMode filterMode,
            bool canAssignExpression, string assignExpression, string style, ElledorConditionBorderSides sides, ElledorConditionPermissions perms)
        {
            // Must run first, because every statement below touches a named element that
            // InitializeComponent looks up.
            InitializeComponent();

            this.editorPage = editorPage;
            this.designerControl = designerControl;
            this.component = component;

            Localize();

            // Suppresses UpdateSample while the fields are only partly set, so the preview is not
            // built from default values; it is cleared again before the single UpdateSample call
            // below.
            blockUpdateSample = true;

            // The color buttons and the preview fields are set separately, because the properties
            // update only the sample and not the buttons.
            colorButtonTextColor.SelectedBrush = new SolidColorBrush(textColor);
            SelectedTextColor = textColor;
            colorButtonBackColor.SelectedBrush = new SolidColorBrush(backColor);
            SelectedBackColor = backColor;
            SelectedFont = font;

            checkBoxEnabled.IsChecked = enabled;
            buttonFontStyleBold.IsChecked = (font.Style & System.Drawing.FontStyle.Bold) > 0;
            buttonFontStyleItalic.IsChecked = (font.Style & System.Drawing.FontStyle.Italic) > 0;
            buttonFontStyleUnderline.IsChecked = (font.Style & System.Drawing.FontStyle.Underline) > 0;
            checkBoxCanAssignExpression.IsChecked = canAssignExpression;
            textBoxAssignExpression.Text = assignExpression;

            this.sides = sides;

            // Each flag is tested with a bitwise AND. For example, perms holding only Font and
            // TextColor gives true at indices 0 and 5 and false at all the others.
            permissions[0] = (perms & ElledorConditionPermissions.Font) > 0;
            permissions[1] = (perms & ElledorConditionPermissions.FontSize) > 0;
            permissions[2] = (perms & ElledorConditionPermissions.FontStyleBold) > 0;
            permissions[3] = (perms & ElledorConditionPermissions.FontStyleItalic) > 0;
            permissions[4] = (perms & ElledorConditionPermissions.FontStyleUnderline) > 0;
            permissions[5] = (perms & ElledorConditionPermissions.TextColor) > 0;
            permissions[6] = (perms & ElledorConditionPermissions.BackColor) > 0;
            permissions[7] = (perms & ElledorConditionPermissions.Borders) > 0;

            // Report styles are searched first by exact name; if none matches, the designer-wide
            // styles are searched with the name wrapped in "##". So a style string of "##Header##"
            // matches a global style named Header. An unmatched name leaves the style unset.
            if (!string.IsNullOrEmpty(style))
            {
                foreach (ElledorBaseStyle baseStyle in designerControl.Report.Styles)
                {
                    if (baseStyle.Name == style)
                    {
                        SelectedStyle = baseStyle;
                        break;
                    }
                }

                if (selectedStyle == null)
                {
                    foreach (ElledorBaseStyle baseStyle in ElledorOptions.Designer.Styles)
                    {
                        if ("##" + baseStyle.Name + "##" == style)
                        {
                            SelectedStyle = baseStyle;
                            break;
                        }
                    }
                }
            }

            // The SelectedStyle setter sets this caption itself, but it only runs when a style was
            // found, so the no-style case sets it here.
            if (selectedStyle == null)
                buttonSelectStyle.Content = ElledorLocalization.Get("FormConditions", "SelectStyle", true);

            radioButtonAnd.IsChecked = filterMode == ElledorFilterMode.And;
            radioButtonOr.IsChecked = filterMode == ElledorFilterMode.Or;

            blockUpdateSample = false;
            UpdateSample();

            // The expression checkbox and text box are shown only when the caller allows
            // expression assignment.
            var visibility = allowAssignExpression.ToVisibility();
            checkBoxCanAssignExpression.Visibility = visibility;
            textBoxAssignExpression.Visibility = visibility;

            UpdateStates();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting null clears the style and shows the localized "select style" caption; any other
        /// value shows the style's name on the button.
        /// </summary>
        internal ElledorBaseStyle SelectedStyle
        {
            get
            {
                return selectedStyle;
            }
            set
            {
                selectedStyle = value;
                if (value == null)
                    buttonSelectStyle.Content = ElledorLocalization.Get("FormConditions", "SelectStyle", true);
                else
                    buttonSelectStyle.Content = value.Name;
            }
        }

        /// <summary>
        /// The setter restyles the sample label directly from the font. The size is multiplied by
        /// 4/3 (points to 96-per-inch pixels), so 12 becomes 16. Underline is not mapped onto the
        /// label.
        /// </summary>
        internal Font SelectedFont
        {
            get
            {
                return selectedFont;
            }
            set
            {
                selectedFont = value;
                labelAaBbCc.FontFamily = new FontFamily(value.FontFamily.Name);
                labelAaBbCc.FontSize = value.Size * 4f / 3f;
                labelAaBbCc.FontStyle = value.Italic ? Windows.UI.Text.FontStyle.Italic : Windows.UI.Text.FontStyle.Normal;
                labelAaBbCc.FontWeight = value.Bold ? Windows.UI.Text.FontWeights.Bold : Windows.UI.Text.FontWeights.Normal;
            }
        }

        /// <summary>
        /// Besides the label text, the preview border's outline also takes this color.
        /// </summary>
        private Color SelectedTextColor
        {
            get
            {
                return selectedTextColor;
            }
            set
            {
                if (selectedTextColor == value) return;
                selectedTextColor = value;
                labelAaBbCc.Foreground = new SolidColorBrush(selectedTextColor);
                borderAaBbCc.BorderBrush = new SolidColorBrush(selectedTextColor);
            }
        }

        public Color SelectedBackColor
        {
            get
            {
                return selectedBackColor;
            }
            set
            {
                if (selectedBackColor == value) return;
                selectedBackColor = value;
                borderAaBbCc.Background = new SolidColorBrush(selectedBackColor);
            }
        }
        #endregion

        #region Methods
        private void Localize()
        {
            checkBoxEnabled.Content = ElledorLocalization.Get("FormConditions", "ComponentIsEnabled", true);
            buttonFont.Content = ElledorLocalization.Get("FormConditions", "ChangeFont", true);
            checkBoxCanAssignExpression.Content = ElledorLocalization.Get("FormConditions", "AssignExpression", true);
            radioButtonAnd.Content = ElledorLocalization.Get("Report", "FilterAnd", true);
            radioButtonOr.Content = ElledorLocalization.Get("Report", "FilterOr", true);
            buttonAddLevel.Content = ElledorLocalization.Get("FormConditions", "AddLevel", true);
            buttonBorders.Content = ElledorLocalization.Get("PropertyMain", "Border", true);
        }

        /// <summary>
        /// Shows the And/Or choice and each level's remove button only while there are at least two
        /// levels, so the last level cannot be removed. Every child of panelConditions must be an
        /// ElledorConditionItemZoneControl, or the foreach cast throws.
        /// </summary>
        internal void UpdateStates()
        {
            radioButtonAnd.Visibility = radioButtonOr.Visibility = (panelConditions.Children.Count > 1).ToVisibility();

            foreach (ElledorConditionItemZoneControl item in panelConditions.Children)
            {
                item.toolButtonRemoveLevel.Visibility = (panelConditions.Children.Count > 1).ToVisibility();
            }
        }

        /// <summary>
        /// Rebuilds the preview from three sources in order of priority: the selected style, then
        /// the values allowed by the permissions, then the component's own font and colors.
        /// Defaults are black text, a white background and the font below.
        /// </summary>
        private void UpdateSample()
        {
            if (blockUpdateSample) return;

            Font componentFont = null;
            Color? componentTextColor = null;
            Color? componentBackColor = null;
            ElledorBorderSides? componentSides = null;

            // Each aspect is read only if the component implements the matching interface;
            // otherwise it stays null and falls back to the defaults below.
            var fontComponent = component as IElledorFont;
            if (fontComponent != null)
                componentFont = fontComponent.Font;

            var textBrushComponent = component as IElledorTextBrush;
            if (textBrushComponent != null)
                componentTextColor = ElledorBrush.ToColor(textBrushComponent.TextBrush);

            var brushComponent = component as IElledorBrush;
            if (brushComponent != null)
                componentBackColor = ElledorBrush.ToColor(brushComponent.Brush);

            var borderComponent = component as IElledorBorder;
            if (borderComponent != null)
                componentSides = borderComponent.Border.Side;

            if (componentTextColor == null) componentTextColor = Colors.Black;
            if (componentBackColor == null) componentBackColor = Colors.White;
            if (componentSides == null) componentSides = ElledorBorderSides.All;

            // The selected style must be an ElledorStyle, or this cast throws. Each style aspect
            // is used only when the style allows it; otherwise the component's value applies. If
            // the style disallows fonts and the component has none, ApplyFontToSample receives
            // null.
            if (SelectedStyle != null)
            {
                var style = (ElledorStyle)SelectedStyle;
                ApplyFontToSample(style.AllowUseFont ? style.Font : componentFont);
                labelAaBbCc.Foreground = style.AllowUseTextBrush
                    ? style.TextBrush.ToWinRTBrush()
                    : new SolidColorBrush(componentTextColor.Value);
                borderAaBbCc.Background = style.AllowUseBrush
                    ? style.Brush.ToWinRTBrush()
                    : new SolidColorBrush(componentBackColor.Value);
            }
            else
            {
                // Only toggles whose permission is set add their bit. An Italic toggle that is
                // checked has no effect while permissions[3] is false.
                var fontStyle = System.Drawing.FontStyle.Regular;

                if (permissions[2] && buttonFontStyleBold.IsChecked == true)
                    fontStyle |= System.Drawing.FontStyle.Bold;

                if (permissions[3] && buttonFontStyleItalic.IsChecked == true)
                    fontStyle |= System.Drawing.FontStyle.Italic;

                if (permissions[4] && buttonFontStyleUnderline.IsChecked == true)
                    fontStyle |= System.Drawing.FontStyle.Underline;

                // Name and size fall back separately. With permissions[0] false, permissions[1]
                // true, a selected Tahoma 10 and a component font of Arial 8, the sample uses
                // Arial at size 10. With no component font either, the fallback is Arial at 8.
                string fontName = null;
                if (permissions[0] && SelectedFont != null)
                    fontName = SelectedFont.Name;

                if (fontName == null)
                    fontName = componentFont != null ? componentFont.Name : "Arial";

                float? fontSize = null;
                if (permissions[1] && SelectedFont != null)
                    fontSize = SelectedFont.Size;

                if (fontSize == null)
                    fontSize = componentFont != null ? componentFont.Size : 8f;

                ApplyFontToSample(new Font(fontName, fontSize.Value, fontStyle));

                // Text color uses the property and back color uses the field; both hold the same
                // value.
                var textColor = permissions[5] ? SelectedTextColor : componentTextColor.Value;
                labelAaBbCc.Foreground = new SolidColorBrush(textColor);
                borderAaBbCc.Background = new SolidColorBrush(permissions[6] ? selectedBackColor : componentBackColor.Value);
            }
        }

        /// <summary>
        /// The same mapping as the SelectedFont setter, but it leaves selectedFont unchanged, so
        /// the preview can show a derived font without replacing the user's choice.
        /// </summary>
        private void ApplyFontToSample(Font value)
        {
            labelAaBbCc.FontFamily = new FontFamily(value.FontFamily.Name);
            labelAaBbCc.FontSize = value.Size * 4f / 3f;
            labelAaBbCc.FontStyle = value.Italic ? Windows.UI.Text.FontStyle.Italic : Windows.UI.Text.FontStyle.Normal;
            labelAaBbCc.FontWeight = value.Bold ? Windows.UI.Text.FontWeights.Bold : Windows.UI.Text.FontWeights.Normal;
        }

        /// <summary>
        /// Stores the font and sets the three style toggles from its style bits, so a bold italic
        /// font checks Bold and Italic and clears Underline.
        /// </summary>
        private void AssignFont(Font font)
        {
            SelectedFont = font;
            buttonFontStyleBold.IsChecked = (font.Style & System.Drawing.FontStyle.Bold) > 0;
            buttonFontStyleItalic.IsChecked = (font.Style & System.Drawing.FontStyle.Italic) > 0;
            buttonFontStyleUnderline.IsChecked = (font.Style & System.Drawing.FontStyle.Underline) > 0;
        }

        /// <summary>
        /// Combines the toggle states without checking permissions, unlike UpdateSample.
        /// </summary>
        private FontStyle GetFontStyle()
        {
            var fontStyle = System.Drawing.FontStyle.Regular;
            if (buttonFontStyleBold.IsChecked == true) fontStyle |= System.Drawing.FontStyle.Bold;
            if (buttonFontStyleItalic.IsChecked == true) fontStyle |= System.Drawing.FontStyle.Italic;
            if (buttonFontStyleUnderline.IsChecked == true) fontStyle |= System.Drawing.FontStyle.Underline;
            return fontStyle;
        }

        /// <summary>
        /// A selected style disables every manual formatting control, including the permissions
        /// button. The font button stays enabled if either the name permission or the size
        /// permission is set.
        /// </summary>
        private void CheckAllows()
        {
            bool hasStyle = SelectedStyle != null;

            buttonFont.IsEnabled = (permissions[0] || permissions[1]) && !hasStyle;
            colorButtonTextColor.IsEnabled = permissions[5] && !hasStyle;
            colorButtonBackColor.IsEnabled = permissions[6] && !hasStyle;
            buttonFontStyleBold.IsEnabled = permissions[2] && !hasStyle;
            buttonFontStyleItalic.IsEnabled = permissions[3] && !hasStyle;
            buttonFontStyleUnderline.IsEnabled = permissions[4] && !hasStyle;
            buttonBorders.IsEnabled = permissions[7] && !hasStyle;
            buttonPermissions.IsEnabled = !hasStyle;
        }
        #endregion

        #region Handlers
        /// <summary>
        /// The new level starts with localized default captions for the column, the condition and
        /// the data type, and with empty values. UpdateStates then shows the And/Or choice and the
        /// remove buttons once a second level exists.
        /// </summary>
        private void ButtonAddLevelClick(object sender, RoutedEventArgs e)
        {
            var item = new ElledorConditionItemZoneControl(editorPage, designerControl, this,
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterItemValue", true),
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterConditionEqualTo", true),
                string.Empty, string.Empty, string.Empty,
                ElledorLocalization.Get("PropertyEnum", "ElledorFilterDataTypeString", true),
                string.Empty);

            panelConditions.Children.Add(item);
            UpdateStates();
        }

        private void ButtonFontClick(object sender, RoutedEventArgs e)
        {
            // The dialog is created once and reused, so the Closed handler is attached only once;
            // each click preloads the current font.
            if (fontDialogWindow == null)
            {
                fontDialogWindow = new ElledorFontDialogWindow();
                fontDialogWindow.Closed += FontDialogWindowClosed;
            }

            fontDialogWindow.FontValue = selectedFont;
            fontDialogWindow.Show();
        }

        private void FontDialogWindowClosed(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the font, the toggles and the preview unchanged.
            if (!fontDialogWindow.DialogResult) return;

            AssignFont(fontDialogWindow.FontValue);
            UpdateSample();
        }

        /// <summary>
        /// UpdateSample reads the toggle states directly. Next, SelectedFont is rebuilt from the
        /// same face and size with the toggles' combined style, and its setter restyles the label
        /// from that font.
        /// </summary>
        private void ButtonFontStyleBoldClick(object sender, RoutedEventArgs e)
        {
            UpdateSample();
            SelectedFont = new Font(SelectedFont, GetFontStyle());
        }

        private void ButtonFontStyleItalicClick(object sender, RoutedEventArgs e)
        {
            UpdateSample();
            SelectedFont = new Font(SelectedFont, GetFontStyle());
        }

        private void ButtonFontStyleUnderlineClick(object sender, RoutedEventArgs e)
        {
            UpdateSample();
            SelectedFont = new Font(SelectedFont, GetFontStyle());
        }

        /// <summary>
        /// The setter updates the label and the outline straight away. UpdateSample then recolors
        /// the text, so with permissions[5] false the component's color is shown instead.
        /// </summary>
        private void ColorButtonTextColorSelectedColorChanged(object sender, Color color)
        {
            SelectedTextColor = color;
            UpdateSample();
        }

        private void ColorButtonBackColorSelectedColorChanged(object sender, Color color)
        {
            SelectedBackColor = color;
            UpdateSample();
        }

        /// <summary>
        /// The popup receives the current sides and reports a new value through ApplyNewBorderSide.
        /// </summary>
        private void ButtonBordersChecked(object sender, RoutedEventArgs e)
        {
            ElledorConditionBorderSidesEditorControl.Show(buttonBorders, sides, ApplyNewBorderSide);
        }

        /// <summary>
        /// Only stores the value; the preview is not redrawn because it does not show borders.
        /// </summary>
        private void ApplyNewBorderSide(ElledorConditionBorderSides newSide)
        {
            sides = newSide;
        }

        private void ButtonPermissionsChecked(object sender, RoutedEventArgs e)
        {
            ElledorPermissionsControl.Show(buttonPermissions, permissions, ApplyNewPermissions);
        }

        /// <summary>
        /// Replaces the array reference rather than copying, then refreshes the enabled states
        /// before the preview, because both read the new flags.
        /// </summary>
        private void ApplyNewPermissions(bool[] newPermissions)
        {
            permissions = newPermissions;
            CheckAllows();
            UpdateSample();
        }

        private void ButtonSelectStyleChecked(object sender, RoutedEventArgs e)
        {
            // Passes an empty name when no style is selected, so the popup shows no current
            // choice.
            string styleName = selectedStyle == null ? string.Empty : selectedStyle.Name;
            ElledorStylesControl.Show(designerControl, buttonSelectStyle, styleName, ApplyNewStyle);
        }

        /// <summary>
        /// The popup's value is cast to ElledorBaseStyle; null clears the style, which re-enables
        /// the formatting controls allowed by the permissions.
        /// </summary>
        private void ApplyNewStyle(object value)
        {
            SelectedStyle = (ElledorBaseStyle)value;
            CheckAllows();
            UpdateSample();
        }

        /// <summary>
        /// The editor is bound to the text box that raised the event and is opened with the full
        /// dictionary. The dictionary panel then refreshes its current element.
        /// </summary>
        private async void TextBoxExpressionEditorButtonClick(object sender, EventArgs e)
        {
            var editor = new ElledorTextEditorForEditableTextBox(designerControl, sender, editorPage.bottomAppBar, false);
            editor.Start(ElledorDictionaryPanelService.DictBuildType.All, true, ElledorLocalization.Get("DesignerRT", "EditExpression", true));

            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
        }
        #endregion
    }
}
