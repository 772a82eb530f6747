/*
 * Edits one icon-set condition. The column expression, the alignment, the chosen icon set and up
 * to five rows sit in this control, and each row has an icon, an operation, a value type and a
 * threshold. The constructor fills the controls from the passed values and loads each item into
 * its row. When applyDefault is true, it then overwrites those rows with the Arrows4 defaults.
 * Picking a set in the set picker runs ApplyIconSet, which resets the icons and thresholds.
 * Editing an operation or a value rebuilds the row captions through CheckValues, with the Lock
 * flag guarding against re-entry. Each icon button's Tag holds its ElledorIcon, and Reverse and
 * the row logic read it back.
 */
#region Using

using System;
using System.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Base.RT.Extensions;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Color = Windows.UI.Color;
using Image = Windows.UI.Xaml.Controls.Image;

#endregion

namespace Stimulsoft.Report.Design.RT.Conditions
{
    internal sealed partial class ElledorIconSetConditionZoneControl
    {
        #region Fields
        /// <summary>
        /// Supplies the localized lists (LocalizeType, LocalizeAlignment, LocalizeNoCondition) and
        /// the bottomAppBar that the expression editor uses.
        /// </summary>
        private readonly ElledorConditionsEditorPage editorPage;
        /// <summary>
        /// Passed to the expression editor, and used afterwards to refresh the current dictionary
        /// element.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;
        /// <summary>
        /// Set by the change handlers while CheckValues runs, so a change event raised during that
        /// pass returns at once instead of starting another pass.
        /// </summary>
        private bool Lock;
        #endregion

        #region Methods
        /// <summary>
        /// Any of item1 to item5 may be null, and a null item leaves its row collapsed. An iconSet
        /// of None or Custom leaves the set button without an image.
        /// </summary>
        public ElledorIconSetConditionZoneControl(ElledorConditionsEditorPage editorPage, ElledorDesignerControl designerControl,
            string column, ElledorIconSet iconSet, ContentAlignment contentAlignment, 
            ElledorIconSetItem item1, ElledorIconSetItem item2, ElledorIconSetItem item3, ElledorIconSetItem item4, ElledorIconSetItem item5,
            bool applyDefault)
        {
            InitializeComponent();
            // Inside the XAML designer, only InitializeComponent runs, and the fields stay unset.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.editorPage = editorPage;
            this.designerControl = designerControl;

            // Localize fills comboBoxAlignment.ItemsSource, so it must run before SelectedIndex is
            // set further down.
            Localize();

            // The same list backs all five type boxes, and SetItemToIconSetControl assigns it
            // again for each non-null item.
            var types = editorPage.LocalizeType;

            comboBoxType1.ItemsSource = types;
            comboBoxType2.ItemsSource = types;
            comboBoxType3.ItemsSource = types;
            comboBoxType4.ItemsSource = types;
            comboBoxType5.ItemsSource = types;

            buttonIconSet.Tag = iconSet;
            buttonIconSet.Content = GetIconSet(iconSet);

            // Maps the nine alignments in row-major order: top 0–2, middle 3–5, bottom 6–8. For
            // example, MiddleRight gives 5, which selects the sixth entry of LocalizeAlignment.
            // Any other value keeps 0.
            var alignmentIndex = 0;
            switch (contentAlignment)
            {
                case ContentAlignment.TopLeft:
                    alignmentIndex = 0;
                    break;

                case ContentAlignment.TopCenter:
                    alignmentIndex = 1;
                    break;

                case ContentAlignment.TopRight:
                    alignmentIndex = 2;
                    break;

                case ContentAlignment.MiddleLeft:
                    alignmentIndex = 3;
                    break;

                case ContentAlignment.MiddleCenter:
                    alignmentIndex = 4;
                    break;

                case ContentAlignment.MiddleRight:
                    alignmentIndex = 5;
                    break;

                case ContentAlignment.BottomLeft:
                    alignmentIndex = 6;
                    break;

                case ContentAlignment.BottomCenter:
                    alignmentIndex = 7;
                    break;

                case ContentAlignment.BottomRight:
                    alignmentIndex = 8;
                    break;
            }
            comboBoxAlignment.SelectedIndex = alignmentIndex;

            // Rows are loaded in order from 1 to 5, and each row's visibility here decides which
            // branch CheckValues and ButtonReverseClick take later.
            SetItemToIconSetControl(item1, panelItem1, buttonIcon1, comboBoxOperation1, comboBoxType1, textBoxValue1);
            SetItemToIconSetControl(item2, panelItem2, buttonIcon2, comboBoxOperation2, comboBoxType2, textBoxValue2);
            SetItemToIconSetControl(item3, panelItem3, buttonIcon3, comboBoxOperation3, comboBoxType3, textBoxValue3);
            SetItemToIconSetControl(item4, panelItem4, buttonIcon4, comboBoxOperation4, comboBoxType4, textBoxValue4);
            SetItemToIconSetControl(item5, panelItem5, buttonIcon5, comboBoxOperation5, comboBoxType5, textBoxValue5);

            // A null or empty column shows the localized no-condition text instead of an empty
            // box.
            if (string.IsNullOrEmpty(column))
                column = this.editorPage.LocalizeNoCondition;

            textBoxColumnRun.Text = column;

            // Sets the number input scope for the on-screen keyboard; the text itself is not
            // checked here.
            textBoxValue1.InputScope = ElledorInputScopeHelpers.Number;
            textBoxValue2.InputScope = ElledorInputScopeHelpers.Number;
            textBoxValue3.InputScope = ElledorInputScopeHelpers.Number;
            textBoxValue4.InputScope = ElledorInputScopeHelpers.Number;
            textBoxValue5.InputScope = ElledorInputScopeHelpers.Number;

            // Runs last, so the Arrows4 icons, thresholds and Percent types replace what the items
            // loaded above.
            if (applyDefault)
                ApplyIconSet(ElledorIconSet.Arrows4);
        }

        /// <summary>
        /// Each label gets the localized text with a trailing colon, such as "Column:".
        /// </summary>
        private void Localize()
        {
            labelColumn.Text = ElledorLocalization.Get("PropertyMain", "Column") + ":";
            labelAlignment.Text = ElledorLocalization.Get("PropertyMain", "Alignment") + ":";
            labelIconSet.Text = ElledorLocalization.Get("PropertyMain", "IconSet") + ":";
            buttonReverse.Content = ElledorLocalization.Get("Buttons", "Reverse");
            
            labelIcon.Text = ElledorLocalization.Get("PropertyMain", "Icon") + ":";
            labelOperation.Text = ElledorLocalization.Get("PropertyMain", "Operation") + ":";
            labelType.Text = ElledorLocalization.Get("PropertyMain", "Type") + ":";
            labelValue.Text = ElledorLocalization.Get("PropertyMain", "Value") + ":";

            comboBoxAlignment.ItemsSource = editorPage.LocalizeAlignment;
        }

        /// <summary>
        /// Returns null for None and Custom, which leaves the set button without an image.
        /// Otherwise the package URI is built from the enum name, so Arrows4 gives
        /// ".../Images/Conditions/Arrows4.png".
        /// </summary>
        internal static Image GetIconSet(ElledorIconSet iconSet)
        {
            if (iconSet == ElledorIconSet.None)
                return null;

            if (iconSet == ElledorIconSet.Custom)
                return null;

            var url = string.Format("ms-appx:///Stimulsoft.Report.Design.RT/Images/Conditions/{0}.png", iconSet);
            return GetImage(url, iconSet);
        }

        /// <summary>
        /// Stretch.None shows the bitmap at its own pixel size, and Tag carries the caller's value,
        /// here the icon set.
        /// </summary>
        internal static Image GetImage(string url, object tag)
        {
            return new Image
            {
                Source = new BitmapImage(new Uri(url)),
                Stretch = Stretch.None,
                HorizontalAlignment = HorizontalAlignment.Center,
                Tag = tag
            };
        }

        /// <summary>
        /// Operation GreaterThanOrEqualTo maps to index 0 and any other operation to 1. ValueType
        /// Percent maps to index 0 and any other type to 1. A null item resets its row to
        /// ElledorIcon.None, indices 0 and value "0", then collapses the row.
        /// </summary>
        private void SetItemToIconSetControl(ElledorIconSetItem item, StackPanel panel, ElledorEditorToggleButton buttonIcon,
            ElledorComboBox comboBoxOperation, ElledorComboBox comboBoxType, ElledorTextBox textBoxValue)
        {
            if (item != null)
            {
                buttonIcon.Tag = item.Icon;
                buttonIcon.Content = ElledorIconSetHelper.GetIcon(item.Icon);

                comboBoxOperation.SelectedIndex = item.Operation == ElledorIconSetOperation.GreaterThanOrEqualTo ? 0 : 1;
                comboBoxType.ItemsSource = editorPage.LocalizeType;
                comboBoxType.SelectedIndex = item.ValueType == ElledorIconSetValueType.Percent ? 0 : 1;
                // Uses the default ToString of the value, so the text follows the current
                // culture's number format.
                textBoxValue.Text = item.Value.ToString();

                panel.Visibility = Visibility.Visible;
            }
            else
            {
                buttonIcon.Tag = ElledorIcon.None;
                buttonIcon.Content = null;

                comboBoxOperation.SelectedIndex = 0;
                comboBoxType.SelectedIndex = 0;
                textBoxValue.Text = "0";
                
                panel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Splits 100 evenly by the number of icons in the set. Three icons give 67 and 33, four
        /// give 75, 50 and 25, and five give 80, 60, 40 and 20. The last row gets no threshold
        /// because its inputs are hidden. Any other length leaves the texts as they were.
        /// </summary>
        private void ApplyIconSet(ElledorIconSet iconSet)
        {
            var image = GetIconSet(iconSet);

            buttonIconSet.Tag = iconSet;
            buttonIconSet.Content = image;

            var icons = ElledorIconSetHelper.GetIconSet(iconSet);

            if (icons.Length == 3)
            {
                textBoxValue1.Text = "67";
                textBoxValue2.Text = "33";
            }
            else if (icons.Length == 4)
            {
                textBoxValue1.Text = "75";
                textBoxValue2.Text = "50";
                textBoxValue3.Text = "25";
            }
            else if (icons.Length == 5)
            {
                textBoxValue1.Text = "80";
                textBoxValue2.Text = "60";
                textBoxValue3.Text = "40";
                textBoxValue4.Text = "20";
            }

            // Index 0 is the Percent position, the same mapping that SetItemToIconSetControl uses.
            comboBoxType1.SelectedIndex = 0;
            comboBoxType2.SelectedIndex = 0;
            comboBoxType3.SelectedIndex = 0;
            comboBoxType4.SelectedIndex = 0;
            comboBoxType5.SelectedIndex = 0;

            // Row n takes icons[n-1], or the value 0 when the set is shorter. SetIconControl
            // collapses any row whose icon is None, so the row count follows the set.
            var icon = (ElledorIcon) (icons.Length > 0 ? icons[0] : 0);
            SetIconControl(buttonIcon1, panelItem1, icon);

            icon = (ElledorIcon) (icons.Length > 1 ? icons[1] : 0);
            SetIconControl(buttonIcon2, panelItem2, icon);


            icon = (ElledorIcon) (icons.Length > 2 ? icons[2] : 0);
            SetIconControl(buttonIcon3, panelItem3, icon);

            icon = (ElledorIcon) (icons.Length > 3 ? icons[3] : 0);
            SetIconControl(buttonIcon4, panelItem4, icon);

            icon = (ElledorIcon) (icons.Length > 4 ? icons[4] : 0);
            SetIconControl(buttonIcon5, panelItem5, icon);
        }

        /// <summary>
        /// Tag keeps the enum value because ButtonReverseClick reads it back to swap icons.
        /// </summary>
        private static void SetIconControl(ElledorEditorToggleButton buttonIcon, Panel panel, ElledorIcon icon)
        {
            buttonIcon.Tag = icon;
            buttonIcon.Content = ElledorIconSetHelper.GetIcon(icon);
            panel.Visibility = (icon != ElledorIcon.None).ToVisibility();
        }

        /// <summary>
        /// Operation index 0 shows "&lt;" and index 1 shows "&lt;=". Each caption from row 2 on
        /// formats the previous row's operator and threshold; for example, row 1 with index 0 and
        /// "67" gives labelItem2 the arguments "&lt;" and "67". A row's own inputs stay visible
        /// only while the next row is visible, so the last row never shows a threshold.
        /// </summary>
        private void CheckValues()
        {
            var o1 = comboBoxOperation1.SelectedIndex == 0 ? "<" : "<=";
            var o2 = comboBoxOperation2.SelectedIndex == 0 ? "<" : "<=";
            var o3 = comboBoxOperation3.SelectedIndex == 0 ? "<" : "<=";
            var o4 = comboBoxOperation4.SelectedIndex == 0 ? "<" : "<=";

            comboBoxOperation3.Visibility = panelItem4.Visibility;
            comboBoxType3.Visibility = panelItem4.Visibility;
            textBoxValue3.Visibility = panelItem4.Visibility;

            comboBoxOperation4.Visibility = panelItem5.Visibility;
            comboBoxType4.Visibility = panelItem5.Visibility;
            textBoxValue4.Visibility = panelItem5.Visibility;

            comboBoxOperation5.Visibility = Visibility.Collapsed;
            comboBoxType5.Visibility = Visibility.Collapsed;
            textBoxValue5.Visibility = Visibility.Collapsed;

            
            // Middle rows use the WhenAnd format and the last visible row uses the When format.
            // Both take the operator as {0} and the value as {1}.
            var andText = ElledorLocalization.Get("Report", "WhenAnd");

            // The branches cover five visible rows, then four, and otherwise three.
            if (panelItem5.Visibility == Visibility.Visible)
            {
                var andString = andText;

                labelItem1.Text = ElledorLocalization.Get("Report", "WhenValueIs");
                labelItem2.Text = string.Format(andString, o1, textBoxValue1.Text);
                labelItem3.Text = string.Format(andString, o2, textBoxValue2.Text);
                labelItem4.Text = string.Format(andString, o3, textBoxValue3.Text);
                labelItem5.Text = string.Format(ElledorLocalization.Get("Report", "When"), o4, textBoxValue4.Text);
            }
            else if (panelItem4.Visibility == Visibility.Visible)
            {
                var andString = andText;

                labelItem1.Text = ElledorLocalization.Get("Report", "WhenValueIs");
                labelItem2.Text = string.Format(andString, o1, textBoxValue1.Text);
                labelItem3.Text = string.Format(andString, o2, textBoxValue2.Text);
                labelItem4.Text = string.Format(ElledorLocalization.Get("Report", "When"), o3, textBoxValue3.Text);
            }
            else
            {
                labelItem1.Text = ElledorLocalization.Get("Report", "WhenValueIs");
                labelItem2.Text = string.Format(andText, o1, textBoxValue1.Text);
                labelItem3.Text = string.Format(ElledorLocalization.Get("Report", "When"), o2, textBoxValue2.Text);
            }
        }

        #endregion

        #region Handlers
        /// <summary>
        /// Opens the expression editor on the column box, limited to data sources and business
        /// objects. Start is not awaited, so the dictionary refresh follows as soon as Start
        /// returns.
        /// </summary>
        private async void TextBoxColumnRunEditorButtonClick(object sender, EventArgs e)
        {
            var editor = new ElledorTextEditorForEditableTextBox(designerControl, sender, editorPage.bottomAppBar, false);
            editor.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjects, true,
                ElledorLocalization.Get("DesignerRT", "EditExpression"));

            await designerControl.DictionaryPanelService.UpdateCurrentDictionaryElementAsync();
        }

        /// <summary>
        /// Mirrors the icons across the visible rows. With five rows it swaps 1↔5 and 2↔4, with
        /// four rows 1↔4 and 2↔3, and with three rows 1↔3. Only the icon Content and Tag move,
        /// never the thresholds, operations or types. Row 5 visible with row 4 collapsed matches no
        /// branch, so nothing happens.
        /// </summary>
        private void ButtonReverseClick(object sender, RoutedEventArgs e)
        {
            if (panelItem5.Visibility == Visibility.Visible && panelItem4.Visibility == Visibility.Visible)
            {
                var icon1 = (ElledorIcon) buttonIcon1.Tag;
                var icon2 = (ElledorIcon) buttonIcon2.Tag;
                var icon4 = (ElledorIcon) buttonIcon4.Tag;
                var icon5 = (ElledorIcon) buttonIcon5.Tag;

                buttonIcon1.Content = ElledorIconSetHelper.GetIcon(icon5);
                buttonIcon2.Content = ElledorIconSetHelper.GetIcon(icon4);
                buttonIcon4.Content = ElledorIconSetHelper.GetIcon(icon2);
                buttonIcon5.Content = ElledorIconSetHelper.GetIcon(icon1);

                buttonIcon1.Tag = icon5;
                buttonIcon2.Tag = icon4;
                buttonIcon4.Tag = icon2;
                buttonIcon5.Tag = icon1;
            }
            else if (panelItem5.Visibility == Visibility.Collapsed && panelItem4.Visibility == Visibility.Visible)
            {
                var icon1 = (ElledorIcon) buttonIcon1.Tag;
                var icon2 = (ElledorIcon) buttonIcon2.Tag;
                var icon3 = (ElledorIcon) buttonIcon3.Tag;
                var icon4 = (ElledorIcon) buttonIcon4.Tag;

                buttonIcon1.Content = ElledorIconSetHelper.GetIcon(icon4);
                buttonIcon2.Content = ElledorIconSetHelper.GetIcon(icon3);
                buttonIcon3.Content = ElledorIconSetHelper.GetIcon(icon2);
                buttonIcon4.Content = ElledorIconSetHelper.GetIcon(icon1);

                buttonIcon1.Tag = icon4;
                buttonIcon2.Tag = icon3;
                buttonIcon3.Tag = icon2;
                buttonIcon4.Tag = icon1;
            }
            else if (panelItem5.Visibility == Visibility.Collapsed && panelItem4.Visibility == Visibility.Collapsed)
            {
                var icon1 = (ElledorIcon) buttonIcon1.Tag;
                var icon3 = (ElledorIcon) buttonIcon3.Tag;

                buttonIcon1.Content = ElledorIconSetHelper.GetIcon(icon3);
                buttonIcon3.Content = ElledorIconSetHelper.GetIcon(icon1);

                buttonIcon1.Tag = icon3;
                buttonIcon3.Tag = icon1;
            }
        }

        /// <summary>
        /// Shows the set picker anchored to the button, and the picker passes the chosen set back
        /// to ApplyIconSet.
        /// </summary>
        private void ButtonIconSetChecked(object sender, RoutedEventArgs e)
        {
            ElledorIconSetsControl.Show(buttonIconSet, ApplyIconSet);
        }

        /// <summary>
        /// Guarded by Lock so that caption updates made inside CheckValues cannot start a nested
        /// pass.
        /// </summary>
        private void ComboBoxOperation1SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Lock) return;
            Lock = true;

            CheckValues();

            Lock = false;
        }

        /// <summary>
        /// The same guard as the operation handler, for edits to threshold text.
        /// </summary>
        private void TextBoxValue1TextChanged(object sender, TextChangedEventArgs e)
        {
            if (Lock) return;
            Lock = true;

            CheckValues();

            Lock = false;
        }

        /// <summary>
        /// Opens the icon picker for the toggled row button.
        /// </summary>
        private void ButtonIconChecked(object sender, RoutedEventArgs e)
        {
            ElledorIconControl.Show((ElledorEditorToggleButton)sender);
        }

        #endregion
    }
}
