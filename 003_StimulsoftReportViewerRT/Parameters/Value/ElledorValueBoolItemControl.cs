/*
 * Edits a bool or nullable bool report variable through a value check box, an optional drop-down
 * of preset values and a "not assigned" check box. The constructor builds the preset list from the
 * presenter's data-column table, or else from the variable's dialog info. Picking a preset writes
 * into the two check boxes. Value reads only the check boxes, so a preset counts only through what
 * it set there.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Viewer.RT.Parameters.Value
{
	internal sealed class ElledorValueBoolItemControl : UserControl, IElledorValueItemControl
	{
		private readonly ElledorVariable variable;
		private ElledorCheckBox checkBoxValue;
		private ElledorCheckBox checkBoxNotAssigned;
        private StackPanel panelContent;

		#region IElledorValueItemControl.Value
		public object Value
		{
			get
			{
                // Null when "not assigned" is ticked; otherwise the value box's nullable
                // IsChecked.
                return checkBoxNotAssigned.IsChecked != true ? checkBoxValue.IsChecked : null;
			}
		}
		#endregion

		#region IElledorValueItemControl.RequestFromUserType
		public ElledorRequestFromUserType RequestFromUserType
		{
            get
            {
                return variable.Type == typeof(bool) ? ElledorRequestFromUserType.BoolValue : ElledorRequestFromUserType.NullableBoolValue;
            }
		}
		#endregion

		#region Handlers
		private void CheckBoxNotAssignedChecked(object sender, RoutedEventArgs e)
		{
			// Handles both Checked and Unchecked. When user values are not allowed, the value box
			// stays disabled as the constructor set it, whatever the "not assigned" state.
			if (this.variable.DialogInfo.AllowUserValues)
				this.checkBoxValue.IsEnabled = !this.checkBoxNotAssigned.IsChecked.GetValueOrDefault();
		}

		/// <summary>
		/// A bool key clears "not assigned" and is copied into the value box. Any other selection
		/// ticks "not assigned" only if that box is shown, so a plain bool variable keeps its
		/// previous value.
		/// </summary>
		private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
		{
			var value = e.NewValue as ElledorDialogInfoValue;

			if (value != null && value.Key is bool)
			{
				checkBoxNotAssigned.IsChecked = false;
				this.checkBoxValue.IsChecked = (bool) value.Key;
			}
			else
			{
				if (checkBoxNotAssigned.Visibility == Visibility.Visible)
					checkBoxNotAssigned.IsChecked = true;
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.Margin = new Thickness(0, 2, 0, 2);

			this.panelContent = new StackPanel { Orientation = Orientation.Horizontal };

			checkBoxValue = new ElledorCheckBox {VerticalAlignment = VerticalAlignment.Center};

			checkBoxNotAssigned = new ElledorCheckBox
			{
				VerticalAlignment = VerticalAlignment.Center,
				Margin = new Thickness(3, 0, 0, 0),
                Content = ElledorLocalization.Get("Report", "NotAssigned")
			};
			this.checkBoxNotAssigned.Checked += this.CheckBoxNotAssignedChecked;
			this.checkBoxNotAssigned.Unchecked += this.CheckBoxNotAssignedChecked;

			this.panelContent.Children.Add(this.checkBoxValue);
			this.panelContent.Children.Add(this.checkBoxNotAssigned);
            this.Content = this.panelContent;
        }

        public ElledorValueBoolItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
		{
			this.variable = variable;
			this.InitializeComponent();

            //Apply data source 
            List<ElledorDialogInfoValue> values = new List<ElledorDialogInfoValue>();
            // A presenter entry for this variable name wins over dialog info, even if it is not a
            // List<string[]> and the preset list therefore stays empty.
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null && viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var list = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (list != null)
                {
                    foreach (string[] item in list)
                    {
                        bool parsed;
                        // Index 0 is the key text and index 1 the label. Text that
                        // Boolean.TryParse rejects, such as "1", becomes false.
                        if (!Boolean.TryParse(item[0], out parsed)) parsed = false;
                        var value = new ElledorDialogInfoValue(parsed, item[1]);
                        values.Add(value);
                    }
                }
            }

            else
            {
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(typeof(bool));
                for (var index = 0; index < dialogInfoItems.Count; index++)
                {
                    var dialogInfoItem = dialogInfoItems[index] as ElledorBoolDialogInfoItem;
                    if (dialogInfoItem == null) continue;
                    var value = new ElledorDialogInfoValue(dialogInfoItem.Key, dialogInfoItem.Value);
                    values.Add(value);
                }
            }

            if (values.Count > 0)
            {
                var button = new ElledorParameterDropDownItem();
                this.panelContent.Children.Insert(1, button.button);
                button.ListValues = values;
                button.ItemChanged += DropDownButtonItemChanged;
            }

            #region Set initlal values
            // This is set before the initial value because a non-bool value only ticks "not
            // assigned" when the box is visible. That needs a bool? variable with user values
            // allowed.
            this.checkBoxNotAssigned.Visibility = (variable.DialogInfo.AllowUserValues && variable.Type == typeof(bool?)).ToVisibility();

            this.checkBoxValue.IsEnabled = variable.DialogInfo.AllowUserValues;

            if (variable.ValueObject is bool)
		        this.checkBoxValue.IsChecked = (bool)variable.ValueObject;
		    else if (this.checkBoxNotAssigned.Visibility == Visibility.Visible)
                this.checkBoxNotAssigned.IsChecked = true;
			#endregion
		}
	}
}
