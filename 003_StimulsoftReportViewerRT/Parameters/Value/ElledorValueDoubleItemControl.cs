/*
 * Edits a float, double or decimal report variable using a text box, an optional drop-down of
 * predefined key/label pairs, and a "not assigned" check box. The constructor builds the pair
 * list, either from string pairs the viewer presenter keeps per variable name or from the
 * variable's dialog info items. It inserts a drop-down button only when that list is non-empty. A
 * drop-down pick is stored in oldValue and copied into the text box. Value returns either the
 * parsed text or that stored key, depending on whether user values are allowed and whether the
 * check box forces null.
 */
using System;
using System.Collections.Generic;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Helper.RT.Helpers;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;


namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    internal sealed class ElledorValueDoubleItemControl : UserControl, IElledorValueItemControl
    {
        #region IElledorValueItemControl

        public object Value
        {
            get
            {
                // Parsing is used while the check box is clear and either nothing was picked or
                // user values are allowed. Float variables also parse as double, and unparsable
                // text gives null rather than throwing; for example "12.5" gives the double 12.5
                // and "abc" gives null.
                if ((checkBoxNotAssigned.IsChecked != true) && ((oldValue == null) || allowUserValues))
                {
                    if (variableType == typeof(decimal) || variableType == typeof(decimal?))
                        return decimal.TryParse(textBox.Text, out var decimalValue) ? (object)decimalValue : null;

                    return double.TryParse(textBox.Text, out var value) ? (object)value : null;
                }

                // This is reached only when the check box is checked, or a pick exists and user
                // values are not allowed. In the second case the picked key is returned unchanged,
                // or null if the key is null.
                if ((checkBoxNotAssigned.IsChecked == true) || (oldValue == null) || (oldValue.Key == null))
                    return null;

                return oldValue.Key;
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                if (variableType == typeof(float))
                    return ElledorRequestFromUserType.Float;

                if (variableType == typeof(float?))
                    return ElledorRequestFromUserType.FloatNullable;

                if (variableType == typeof(double))
                    return ElledorRequestFromUserType.Double;

                if (variableType == typeof(double?))
                    return ElledorRequestFromUserType.DoubleNullable;

                // Any type not matched above, decimal? included, falls through to DecimalNullable.
                return (variableType == typeof(decimal)) ? ElledorRequestFromUserType.Decimal : ElledorRequestFromUserType.DecimalNullable;
            }
        }

        #endregion

        #region Methods/event

        /// <summary>
        /// Wired to both Checked and Unchecked, so the text box is disabled exactly while the box
        /// is checked.
        /// </summary>
        private void CheckBoxNotAssignedChecked(object sender, RoutedEventArgs e)
        {
            textBox.IsEnabled = !(checkBoxNotAssigned.IsChecked == true);
        }

        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            // The `as` cast turns anything that is not an ElledorDialogInfoValue into null, which
            // is then handled like an empty item.
            oldValue = e.NewValue as ElledorDialogInfoValue;

            if ((oldValue == null) || (oldValue.Key == null))
            {
                // For non-nullable types the check box is collapsed, so an empty pick leaves the
                // state untouched.
                if (checkBoxNotAssigned.Visibility == Visibility.Visible)
                    checkBoxNotAssigned.IsChecked = true;
            }
            else
            {
                checkBoxNotAssigned.IsChecked = false;
                // With user values allowed, Value re-parses the text, so the key is shown.
                // Otherwise Value returns the key directly, so the label is shown.
                textBox.Text = allowUserValues ? oldValue.Key.ToString() : oldValue.Value;
            }
        }

        private void InitializeComponent()
        {
            Margin = new Thickness(0, 2, 0, 2);

            this.panelContent = new StackPanel
            {
                Orientation = Orientation.Horizontal
            };

            this.textBox = new ElledorTextBox
            {
                Width = 300,
                InputScope = ElledorInputScopeHelpers.Number
            };

            this.checkBoxNotAssigned = new ElledorCheckBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Content = ElledorLocalization.Get("Report", "NotAssigned", true)
            };

            this.checkBoxNotAssigned.Checked += new RoutedEventHandler(CheckBoxNotAssignedChecked);
            this.checkBoxNotAssigned.Unchecked += new RoutedEventHandler(CheckBoxNotAssignedChecked);

            this.panelContent.Children.Add(this.textBox);
            this.panelContent.Children.Add(this.checkBoxNotAssigned);

            Content = this.panelContent;
        }

        public ElledorValueDoubleItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            InitializeComponent();
            allowUserValues = variable.DialogInfo.AllowUserValues;

            this.variableType = variable.Type;
            var isDecimal = variable.Type == typeof(decimal) || variable.Type == typeof(decimal?);
            // The starting text is the variable's stored string, before any drop-down or check box
            // logic runs.
            textBox.Text = variable.Value;

            var list = new List<ElledorDialogInfoValue>();

            // Presenter data for this variable name takes precedence over the variable's own
            // dialog info.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                //get data from $$ vars
                var varList = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                // An entry that is not a List<string[]> yields an empty list, so no drop-down is
                // created.
                if (varList != null)
                {
                    foreach (var item in varList)
                    {
                        var dialogInfoValue = new ElledorDialogInfoValue();
                        if (isDecimal)
                        {
                            decimal keyValue;
                            // Each row is [key, label]; a key that fails to parse becomes 0
                            // instead of being skipped.
                            if (!decimal.TryParse(item[0], out keyValue)) keyValue = 0;
                            dialogInfoValue.Key = keyValue;
                        }
                        else
                        {
                            double keyValue;
                            if (!double.TryParse(item[0], out keyValue)) keyValue = 0;
                            dialogInfoValue.Key = keyValue;
                        }
                        dialogInfoValue.Value = item[1];

                        list.Add(dialogInfoValue);
                    }
                }
            }
            else
            {
                //get standard data 
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(isDecimal ? typeof(decimal) : typeof(double));

                // Values and dialogInfoItems are paired by the same index, and each item is cast
                // to the decimal or double item type chosen above.
                for (var index = 0; index < variable.DialogInfo.Values.Length; index++)
                {
                    var dialogInfoValue = new ElledorDialogInfoValue
                    {
                        Value = variable.DialogInfo.Values[index],
                        Key = isDecimal ? (object)((ElledorDecimalDialogInfoItem)dialogInfoItems[index]).Key : (object)((ElledorDoubleDialogInfoItem)dialogInfoItems[index]).Key
                    };

                    list.Add(dialogInfoValue);
                }
            }

            if (list.Count > 0)
            {
                var dropDownButton = new ElledorParameterDropDownItem();
                // Index 1 places the drop-down button between the text box and the check box.
                this.panelContent.Children.Insert(1, dropDownButton.button);
                dropDownButton.ItemChanged += DropDownButtonItemChanged;
                dropDownButton.ListValues = list;
            }

            textBox.IsReadOnly = !variable.DialogInfo.AllowUserValues;
            // Only nullable types with user values allowed can be left unassigned.
            checkBoxNotAssigned.Visibility = (variable.DialogInfo.AllowUserValues && (variable.Type == typeof(float?) || variable.Type == typeof(double?) ||
                                                                                      variable.Type == typeof(decimal?))).ToVisibility();

            // Checking here fires the handler, so a null starting value also disables the text
            // box.
            if ((variable.ValueObject == null) && (checkBoxNotAssigned.Visibility == Visibility.Visible))
            {
                checkBoxNotAssigned.IsChecked = true;
            }
        }

        #endregion

        #region Fields
        private readonly Type variableType;
        private readonly bool allowUserValues;
        private ElledorDialogInfoValue oldValue;

        private ElledorTextBox textBox;
        private StackPanel panelContent;
        private ElledorCheckBox checkBoxNotAssigned;
        #endregion
    }
}
