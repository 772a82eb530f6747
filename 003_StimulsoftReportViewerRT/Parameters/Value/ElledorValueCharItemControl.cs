/*
 * Edits a char or nullable char report variable through a one-character text box, an optional
 * drop-down of preset values and a "not assigned" check box. Presets come from the presenter's
 * data-column table, or else from the variable's dialog info. Choosing a preset stores it in
 * oldValue and shows its label in the text box. Value returns the preset's key while that text is
 * unchanged, and the typed character once it is edited.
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
	internal sealed class ElledorValueCharItemControl : UserControl, IElledorValueItemControl
	{
		private readonly ElledorVariable variable;
		private ElledorDialogInfoValue oldValue;
        private StackPanel panelContent;
		private ElledorTextBox textBox;
		private ElledorCheckBox checkBoxNotAssigned;

		#region IElledorValueItemControl.Value
		public object Value
		{
			get
			{
				// With no preset held and "not assigned" unticked, the result is the first typed
				// character, or null for empty text.
				if (!this.checkBoxNotAssigned.IsChecked.GetValueOrDefault() && this.oldValue == null)
					return this.textBox.Text.Length == 0 ? null : (object)this.textBox.Text[0];

				// Past the first test, a null oldValue means the box is ticked, so both cases give
				// null.
				if (this.checkBoxNotAssigned.IsChecked.GetValueOrDefault() || this.oldValue == null)
					return null;
			    
                // A held preset yields the first character of its key's text; for example, key 'Q'
                // gives 'Q'. An empty key string gives a space.
                var tempValue = oldValue.Key.ToString();
			    return tempValue.Length == 0 ? ' ' : tempValue.ToCharArray()[0];
			}
		}
		#endregion

		#region IElledorValueItemControl.RequestFromUserType
		public ElledorRequestFromUserType RequestFromUserType
		{
			get
			{
                return variable.Type == typeof(Char) ? ElledorRequestFromUserType.CharValue : ElledorRequestFromUserType.NullableCharValue;
			}
		}
		#endregion

		#region Handlers
		private void CheckBoxNotAssignedChecked(object sender, RoutedEventArgs e)
		{
			this.textBox.IsEnabled = !this.checkBoxNotAssigned.IsChecked.GetValueOrDefault();
		}

		private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
		{
			// Setting the label from a preset raises this handler with text equal to the label, so
			// the preset survives. Any edit that changes the text drops it.
			if (this.oldValue != null && this.textBox.Text != this.oldValue.Value)
				this.oldValue = null;
		}

		private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
		{
			this.oldValue = e.NewValue as ElledorDialogInfoValue;

			// A missing selection or a null key ticks "not assigned" only when that box is shown;
			// otherwise the text box is left as it was.
			if (this.oldValue == null || this.oldValue.Key == null)
			{
				if (checkBoxNotAssigned.Visibility == Visibility.Visible)
					checkBoxNotAssigned.IsChecked = true;
			}
			else
			{
				this.checkBoxNotAssigned.IsChecked = false;
				this.textBox.Text = this.oldValue.Value;
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.Margin = new Thickness(0, 2, 0, 2);

            this.panelContent = new StackPanel { Orientation = Orientation.Horizontal };

			this.textBox = new ElledorTextBox { Width = 300, MaxLength = 1 };
			this.textBox.TextChanged += this.TextBoxTextChanged;

			this.checkBoxNotAssigned = new ElledorCheckBox
			{
                Content = ElledorLocalization.Get("Report", "NotAssigned")
			};
			this.checkBoxNotAssigned.Checked += this.CheckBoxNotAssignedChecked;
			this.checkBoxNotAssigned.Unchecked += this.CheckBoxNotAssignedChecked;

			this.panelContent.Children.Add(this.textBox);
			this.panelContent.Children.Add(this.checkBoxNotAssigned);
            this.Content = this.panelContent;
        }

		public ElledorValueCharItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
		{
			this.variable = variable;
			this.InitializeComponent();

            //Apply data source 
            List<ElledorDialogInfoValue> values = new List<ElledorDialogInfoValue>();
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null && viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var list = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (list != null)
                {
                    foreach (string[] item in list)
                    {
                        char parsed;
                        // Char.TryParse needs exactly one character, so "AB" or an empty string
                        // becomes a space; index 1 is the label.
                        if (!Char.TryParse(item[0], out parsed)) parsed = ' ';
                        var value = new ElledorDialogInfoValue(parsed, item[1]);
                        values.Add(value);
                    }
                }
            }

            else
            {
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(typeof(char));
                for (var index = 0; index < dialogInfoItems.Count; index++)
                {
                    var dialogInfoItem = dialogInfoItems[index] as ElledorCharDialogInfoItem;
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
            this.checkBoxNotAssigned.Visibility = (variable.DialogInfo.AllowUserValues && variable.Type == typeof(char?)).ToVisibility();

            // Read-only is used instead of disabled because the "not assigned" handler rewrites
            // IsEnabled without checking AllowUserValues and would otherwise undo this.
            this.textBox.IsReadOnly = !variable.DialogInfo.AllowUserValues;

			if (variable.ValueObject != null)
				this.textBox.Text = variable.ValueObject.ToString();
			else if (this.checkBoxNotAssigned.Visibility == Visibility.Visible)
				this.checkBoxNotAssigned.IsChecked = true;
			#endregion
		}
	}
}
