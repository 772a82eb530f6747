/*
 * Edits one integer-typed report variable in the viewer's parameter panel. It offers a numeric
 * text box, an optional drop-down of predefined key/label pairs and a "not assigned" check box for
 * nullable types. The constructor gathers the pairs from the presenter's per-variable data columns
 * or from the variable's dialog info, then sets the initial text or check state. Choosing a
 * drop-down entry stores it in oldValue and updates the text and check box. Value later reads that
 * state: it prefers the typed text when user values are allowed and the stored key otherwise.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    internal sealed class ElledorValueLongItemControl : UserControl, IElledorValueItemControl
    {
        #region Fields
        /// <summary>
        /// Read only by RequestFromUserType; the constructor tests variable.Type directly for the
        /// check box visibility.
        /// </summary>
        private readonly Type variableType;
        /// <summary>
        /// Copied from DialogInfo.AllowUserValues; decides whether Value reads the typed text or
        /// the selected key, and what text a selection puts in the box.
        /// </summary>
        private readonly bool allowUserValue;
        #endregion

        #region Properties
        public object Value
        {
            get
            {
                var check = checkBoxNotAssigned.IsChecked;
                // With the box unchecked and either no selection or user values allowed, the text
                // is parsed as a long whatever the variable type, so "42" gives 42L while "abc" or
                // an empty box gives null.
                if (!check.GetValueOrDefault() && (oldValue == null || allowUserValue)) return long.TryParse(textBox.Text, out var value) ? (object)value : null;
                // Reached only when the box is checked, or when a selection exists and user values
                // are disallowed; a checked box or an entry without a key yields null.
                if ((check.GetValueOrDefault() && check.HasValue) || oldValue == null || oldValue.Key == null) return null;

                // In this case the result is the selected entry's key, not the label shown in the
                // text box.
                return oldValue.Key;
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                // Any type not matched below, byte? included, falls through to ByteValueOrNull.
                if (variableType == typeof(short)) return ElledorRequestFromUserType.ShortValue;
                else if (variableType == typeof(short?)) return ElledorRequestFromUserType.ShortValueOrNull;

                else if (variableType == typeof(int)) return ElledorRequestFromUserType.IntValue;
                else if (variableType == typeof(int?)) return ElledorRequestFromUserType.IntValueOrNull;

                else if (variableType == typeof(long)) return ElledorRequestFromUserType.LongValue;
                else if (variableType == typeof(long?)) return ElledorRequestFromUserType.LongValueOrNull;

                else if (variableType == typeof(sbyte)) return ElledorRequestFromUserType.SbyteValue;
                else if (variableType == typeof(sbyte?)) return ElledorRequestFromUserType.SbyteValueOrNull;

                else if (variableType == typeof(ushort)) return ElledorRequestFromUserType.UshortValue;
                else if (variableType == typeof(ushort?)) return ElledorRequestFromUserType.UshortValueOrNull;

                else if (variableType == typeof(uint)) return ElledorRequestFromUserType.UintValue;
                else if (variableType == typeof(uint?)) return ElledorRequestFromUserType.UintValueOrNull;

                else if (variableType == typeof(ulong)) return ElledorRequestFromUserType.UlongValue;
                else if (variableType == typeof(ulong?)) return ElledorRequestFromUserType.UlongValueOrNull;

                else if (variableType == typeof(byte)) return ElledorRequestFromUserType.ByteValue;
                else return ElledorRequestFromUserType.ByteValueOrNull;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Wired to both Checked and Unchecked, so the text box is disabled exactly while the box
        /// is ticked.
        /// </summary>
        private void CheckBoxNotAssignedChecked(object sender, RoutedEventArgs e)
        {
            textBox.IsEnabled = !checkBoxNotAssigned.IsChecked.GetValueOrDefault();
        }

        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            // Kept so that Value can return the key later when typed values are not allowed.
            oldValue = e.NewValue as ElledorDialogInfoValue;
            if (oldValue == null || oldValue.Key == null)
            {
                // A null or keyless entry means not assigned; the box is ticked only when visible,
                // and otherwise the text stays as it was.
                if (checkBoxNotAssigned.Visibility == Visibility.Visible)
                    checkBoxNotAssigned.IsChecked = true;
            }
            else
            {                
                checkBoxNotAssigned.IsChecked = false;
                // With user values allowed the key is shown so Value can parse it back; otherwise
                // the label is shown and Value returns the stored key instead.
                textBox.Text = allowUserValue ? oldValue.Key.ToString() : oldValue.Value;
            }
            
        }
        #endregion

        #region ElledorValueItemControl
        private ElledorDialogInfoValue oldValue;

        private StackPanel panelContent;

        private Controls.RT.Controls.ElledorTextBox textBox;

        private Controls.RT.Controls.ElledorCheckBox checkBoxNotAssigned;

        /// <summary>
        /// Adds the text box and then the check box; the constructor later inserts the drop-down
        /// button at index 1, between them.
        /// </summary>
        private void InitializeComponent()
        {
            Margin = new Thickness(0, 2, 0, 2);

            panelContent = new StackPanel() { Orientation = Orientation.Horizontal };
            textBox = new Controls.RT.Controls.ElledorTextBox()
            {
                Width = 300,
                InputScope = ElledorInputScopeHelpers.Number
            };
            checkBoxNotAssigned = new Controls.RT.Controls.ElledorCheckBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Visibility = Visibility.Collapsed,
                Content = ElledorLocalization.Get("Report", "NotAssigned")
            };
            checkBoxNotAssigned.Checked += new RoutedEventHandler(CheckBoxNotAssignedChecked);
            checkBoxNotAssigned.Unchecked += new RoutedEventHandler(CheckBoxNotAssignedChecked);

            panelContent.Children.Add(textBox);
            panelContent.Children.Add(checkBoxNotAssigned);
                        
            this.Content = panelContent;            
        }

        public ElledorValueLongItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            InitializeComponent();

            this.allowUserValue = variable.DialogInfo.AllowUserValues;
            this.checkBoxNotAssigned.Content = ElledorLocalization.Get("Report", "NotAssigned");
            this.variableType = variable.Type;
            // This is the initial text from the string value; it is replaced below when
            // ValueObject is set.
            this.textBox.Text = variable.Value;

            List<ElledorDialogInfoValue> items = new List<ElledorDialogInfoValue>();
            #region Process available keys
            // Data-column rows take precedence. When the dictionary holds the name but the entry
            // is not a List<string[]>, no items are built and the dialog info is not consulted.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null && viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var cols = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (cols != null)
                {
                    foreach (string[] col in cols)
                    {
                        long key;
                        // Each row is [key, label]; an unparsable key becomes 0, so a row of "abc"
                        // and "Foo" yields key 0 with label "Foo".
                        if (!long.TryParse(col[0], out key)) key = 0;
                        ElledorDialogInfoValue lvi = new ElledorDialogInfoValue(key, col[1]);
                        items.Add(lvi);
                    }
                }
            }
            else
            {
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(typeof(long));
                for (int index = 0; index < dialogInfoItems.Count; index++)
                {
                    // Entries of any other item type are skipped.
                    var item = dialogInfoItems[index] as ElledorLongDialogInfoItem;
                    if (item == null) continue;

                    ElledorDialogInfoValue lvi = new ElledorDialogInfoValue(item.Key, item.Value);
                    items.Add(lvi);
                }
            }
            #endregion

            // Without items no drop-down button is added.
            if (items.Count > 0)
            {
                var control = new ElledorParameterDropDownItem();
                panelContent.Children.Insert(1, control.button);
                control.ListValues = items;
                control.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }

            // The box is made read-only rather than disabled, so a selected label can still be
            // shown but not edited.
            textBox.IsReadOnly = !variable.DialogInfo.AllowUserValues;
            // Visible only when typed values are allowed and the type is one of the nullable
            // integer types.
            checkBoxNotAssigned.Visibility = variable.DialogInfo.AllowUserValues && 
                (variable.Type == typeof(short?) || variable.Type == typeof(int?) || variable.Type == typeof(long?) ||
                variable.Type == typeof(sbyte?) || variable.Type == typeof(ushort?) || variable.Type == typeof(uint?) || variable.Type == typeof(ulong?) ||
                variable.Type == typeof(byte?)) ? Visibility.Visible : Visibility.Collapsed;
            if (variable.ValueObject != null)
            {
                textBox.Text = variable.ValueObject.ToString();
            }
            else
            {
                // With no initial value a visible box is ticked, and the Checked handler then
                // disables the text box.
                if (checkBoxNotAssigned.Visibility == Visibility.Visible)
                    checkBoxNotAssigned.IsChecked = true;
            }
        }
        #endregion
    }
}
