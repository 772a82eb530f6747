/*
 * Edits a Guid report variable using a text box, a "New Guid" button, an optional drop-down of
 * predefined Guid/label pairs, and a "not assigned" check box. The constructor fills the pair list
 * from the presenter's per-variable string pairs or from the variable's Guid dialog info items. It
 * adds the drop-down only if the list is non-empty, then applies the read-only and visibility
 * rules. Value parses the text until a drop-down item is picked. After a pick it returns either
 * the converted text or the picked key, and the check box forces null.
 */
using System;
using System.Collections.Generic;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Controls.RT.Helpers;
using Stimulsoft.Report.Dictionary;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    internal sealed class ElledorValueGuidItemControl : UserControl, IElledorValueItemControl
    {
        #region IElledorValueItemControl

        public object Value
        {
            get
            {
                // Before any pick, the text is parsed whether or not user values are allowed; text
                // that is not a Guid gives null.
                if ((checkBoxNotAssigned.IsChecked != true) && (oldValue == null))
                    return Guid.TryParse(textBox.Text, out var guid) ? (object)guid : null;

                if ((checkBoxNotAssigned.IsChecked == true) || (oldValue == null) || (oldValue.Key == null))
                    return null;

                // After a pick, user-editable text is converted by
                // ElledorGlobalHelper.StringToGuid, while read-only text is ignored in favour of
                // the picked key.
                return variable.DialogInfo.AllowUserValues ? ElledorGlobalHelper.StringToGuid(textBox.Text) : (Guid)oldValue.Key;
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                // Any type other than Guid maps to GuidNullable.
                return (variable.Type == typeof (Guid)) ? ElledorRequestFromUserType.Guid : ElledorRequestFromUserType.GuidNullable;
            }
        }
        #endregion

        #region Methods/Event

        private void CheckBoxNotAssignedCheckedChanged(object sender, RoutedEventArgs e)
        {
            // The button and text box are enabled and disabled together with the check box.
            buttonNewGuid.IsEnabled = textBox.IsEnabled = !(checkBoxNotAssigned.IsChecked == true);
        }

        private void ButtonNewGuidClick(object sender, RoutedEventArgs e)
        {
            // The default Guid format gives 32 hex digits in hyphenated groups.
            textBox.Text = Guid.NewGuid().ToString();
        }

        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            // Unlike the `as` cast in the numeric control, this direct cast requires the event
            // value to be an ElledorDialogInfoValue or null.
            oldValue = (ElledorDialogInfoValue)e.NewValue;
            if ((e.NewValue == null)|| (oldValue.Key == null))
            {
                if (checkBoxNotAssigned.Visibility == Visibility.Visible)
                    checkBoxNotAssigned.IsChecked = true;
            }
            else
            {
                checkBoxNotAssigned.IsChecked = false;
                // The label, not the key, is written to the text box.
                textBox.Text = oldValue.Value;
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
                Height = 32,
                Width = 300
            };

            this.buttonNewGuid = new ElledorButton
            {
                MinWidth = 85,
                Margin = new Thickness(3, 0, 0, 0),
                Content = "New Guid"
            };

            this.buttonNewGuid.Click += new RoutedEventHandler(ButtonNewGuidClick);

            this.checkBoxNotAssigned = new ElledorCheckBox
            {
                Content = ElledorLocalization.Get("Report", "NotAssigned", true),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(3, 0, 0, 0)
            };

            this.checkBoxNotAssigned.Checked += new RoutedEventHandler(CheckBoxNotAssignedCheckedChanged);
            this.checkBoxNotAssigned.Unchecked += new RoutedEventHandler(CheckBoxNotAssignedCheckedChanged);

            this.panelContent.Children.Add(this.textBox);
            this.panelContent.Children.Add(this.buttonNewGuid);
            this.panelContent.Children.Add(this.checkBoxNotAssigned);

            Content = this.panelContent;
        }

        public ElledorValueGuidItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            InitializeComponent();

            this.variable = variable;

            var list = new List<ElledorDialogInfoValue>();

            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null &&
                viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                //get data from $$ vars
                var varList = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (varList != null)
                {
                    foreach (var item in varList)
                    {
                        // Each row is [key, label]; the Guid constructor throws on a key string
                        // that is not a Guid.
                        var guidValue = new Guid(item[0]);
                        var dialogInfoValue = new ElledorDialogInfoValue(guidValue, item[1]);
                        list.Add(dialogInfoValue);
                    }
                }
            }
            else
            {
                //get standard data
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(typeof(Guid));

                for (var index = 0; index < dialogInfoItems.Count; index++)
                {
                    var dialogInfoItem = dialogInfoItems[index] as ElledorGuidDialogInfoItem;
                    // Items that are not Guid dialog items are skipped, so the list may be shorter
                    // than the item collection.
                    if (dialogInfoItem == null) continue;

                    var dialogInfoValue = new ElledorDialogInfoValue(dialogInfoItem.Key, dialogInfoItem.Value);
                    list.Add(dialogInfoValue);
                }
            }

            if (list.Count > 0)
            {
                var dropDownButton = new ElledorParameterDropDownItem();
                this.panelContent.Children.Insert(1, dropDownButton.button);
                dropDownButton.ListValues = list;
                dropDownButton.ItemChanged += DropDownButtonItemChanged;
            }

            // Without user values, the text can only change through drop-down picks.
            if (!variable.DialogInfo.AllowUserValues)
            {
                textBox.IsReadOnly = true;
                buttonNewGuid.Visibility = Visibility.Collapsed;
            }

            checkBoxNotAssigned.Visibility =
                (variable.DialogInfo.AllowUserValues && variable.Type == typeof (Guid?)).ToVisibility();

            // An empty stored value starts the control unassigned when the check box is shown,
            // which also disables the text box and button through the handler.
            if (!string.IsNullOrEmpty(variable.Value))
            {
                textBox.Text = variable.Value;
            }
            else if (checkBoxNotAssigned.Visibility == Visibility.Visible)
            {
                checkBoxNotAssigned.IsChecked = true;
            }
        }
        #endregion

        #region Fields
        private readonly ElledorVariable variable;
        private ElledorDialogInfoValue oldValue;

        private StackPanel panelContent;
        private ElledorTextBox textBox;
        private ElledorButton buttonNewGuid;
        private ElledorCheckBox checkBoxNotAssigned;
        #endregion
    }
}
