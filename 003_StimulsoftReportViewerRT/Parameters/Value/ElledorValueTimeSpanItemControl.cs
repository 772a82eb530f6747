/*
 * Edits a TimeSpan or nullable TimeSpan report variable through a text box, an optional drop-down
 * of predefined durations and a "not assigned" check box. The constructor builds key/label pairs
 * from the presenter's data columns or from the variable's TimeSpan dialog items. It adds the
 * drop-down button between the text box and the check box, then sets the initial text or check
 * state. A drop-down selection writes the chosen duration into the text box, and Value parses that
 * text back. Apart from the check box, the text is the only state Value reads.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

using Stimulsoft.Report.Dictionary;
using Stimulsoft.Controls.RT;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Localization;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
    internal sealed class ElledorValueTimeSpanItemControl : UserControl, IElledorValueItemControl
    {
        #region Fields
        /// <summary>
        /// Kept so that RequestFromUserType can test the type on each read.
        /// </summary>
        private readonly ElledorVariable variable;
        #endregion

        #region Properties
        public object Value
        {
            get
            {
                // Visibility is checked as well, so a hidden but ticked box does not force null.
                if (checkBoxNotAssigned.Visibility == Visibility.Visible && checkBoxNotAssigned.IsChecked.GetValueOrDefault()) return null;

                TimeSpan result;                
                // The parse result is ignored: on failure result is TimeSpan.Zero, so "abc" or an
                // empty box yields 00:00:00 rather than null.
                TimeSpan.TryParse(timePicker.Text, out result);
                return result;
            }
        }

        public ElledorRequestFromUserType RequestFromUserType
        {
            get
            {
                // Any type other than non-nullable TimeSpan is reported as the nullable request.
                return variable.Type == typeof(TimeSpan) ?
                    ElledorRequestFromUserType.TimeSpanValue : ElledorRequestFromUserType.TimeSpanValueOrNull;
            }
        }
        #endregion

        #region Methods        
        private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
        {
            ElledorDialogInfoValue timeSpanDialogInfoEntry = e.NewValue as ElledorDialogInfoValue;
            if (timeSpanDialogInfoEntry == null || timeSpanDialogInfoEntry.Key == null)
            {
                if (checkBoxNotAssigned.Visibility == Visibility.Visible)
                    checkBoxNotAssigned.IsChecked = true;
            }
            else
            {
                checkBoxNotAssigned.IsChecked = false;
                // The key is shown, never the label, and it must be a boxed TimeSpan for this
                // cast; TimeSpan.ToString gives a form such as 01:30:00 that Value parses back.
                this.timePicker.Text = ((TimeSpan)timeSpanDialogInfoEntry.Key).ToString();
            }
            
        }

        private void CheckBoxNotAssignedCheckedChanged(object sender, RoutedEventArgs e)
        {
            // Handles both Checked and Unchecked, so the text box is disabled while the box is
            // ticked.
            this.timePicker.IsEnabled = !checkBoxNotAssigned.IsChecked.GetValueOrDefault();
        }
        #endregion

        #region ElledorValueItemControl
        private StackPanel panelContent;
        private Controls.RT.Controls.ElledorTextBox timePicker;
        private Controls.RT.Controls.ElledorCheckBox checkBoxNotAssigned;

        /// <summary>
        /// The check box starts visible here; the constructor sets its final visibility later.
        /// </summary>
        private void InitializeComponent()
        {
            Margin = new Thickness(0, 2, 0, 2);

            panelContent = new StackPanel() { Orientation = Orientation.Horizontal };
            timePicker = new Controls.RT.Controls.ElledorTextBox() { Width = 300 };
            checkBoxNotAssigned = new Controls.RT.Controls.ElledorCheckBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Content = ElledorLocalization.Get("Report", "NotAssigned")
            };
            checkBoxNotAssigned.Checked += new RoutedEventHandler(CheckBoxNotAssignedCheckedChanged);
            checkBoxNotAssigned.Unchecked += new RoutedEventHandler(CheckBoxNotAssignedCheckedChanged);

            panelContent.Children.Add(timePicker);
            panelContent.Children.Add(checkBoxNotAssigned);

            this.Content = panelContent;
        }

        public ElledorValueTimeSpanItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
        {
            InitializeComponent();
            this.variable = variable;

            List<ElledorDialogInfoValue> items = new List<ElledorDialogInfoValue>();
            #region Process available keys
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null && viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var cols = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (cols != null)
                {
                    foreach (string[] col in cols)
                    {
                        TimeSpan ts;
                        // Each row is [duration text, label]; an unparsable key becomes
                        // TimeSpan.Zero, while "1:30" becomes 01:30:00.
                        if (!TimeSpan.TryParse(col[0], out ts)) ts = TimeSpan.Zero;
                        ElledorDialogInfoValue lvi = new ElledorDialogInfoValue(ts, col[1]);
                        items.Add(lvi);
                    }
                }
            }
            else
            {
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(typeof(TimeSpan));
                for (int index = 0; index < dialogInfoItems.Count; index++)
                {
                    // Other item types are skipped.
                    var item = dialogInfoItems[index] as ElledorTimeSpanDialogInfoItem;
                    if (item == null) continue;

                    ElledorDialogInfoValue lvi = new ElledorDialogInfoValue(item.Key, item.Value);
                    items.Add(lvi);
                }
            }
            #endregion

            if (items.Count > 0)
            {
                var control = new ElledorParameterDropDownItem();
                // Index 1 places the button between the text box and the check box.
                panelContent.Children.Insert(1, control.button);
                control.ListValues = items;
                control.ItemChanged += new ElledorParameterInfoValueEventHandlers(DropDownButtonItemChanged);
            }

            // Shown only when typed values are allowed and the variable is TimeSpan?.
            checkBoxNotAssigned.Visibility = (variable.DialogInfo.AllowUserValues &&
                variable.Type == typeof(TimeSpan?)).ToVisibility();
            // The text box is disabled rather than made read-only when typed values are
            // disallowed, so the drop-down is the only way to change the text.
            timePicker.IsEnabled = variable.DialogInfo.AllowUserValues;
            // A boxed TimeSpan? that has a value also matches here; null or any other type falls
            // to the check box branch.
            if (variable.ValueObject is TimeSpan)
            {
                this.timePicker.Text = ((TimeSpan)variable.ValueObject).ToString();
            }
            else
            {
                // Ticking raises Checked, which disables the text box.
                if (checkBoxNotAssigned.Visibility == Visibility.Visible)
                    checkBoxNotAssigned.IsChecked = true;
            }
        }
        #endregion
    }
}
