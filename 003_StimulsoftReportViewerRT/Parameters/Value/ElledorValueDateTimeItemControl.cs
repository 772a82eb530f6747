/*
 * Edits a DateTime or nullable DateTime report variable through a text box, an optional drop-down
 * of preset dates and a "not assigned" check box. Presets come from the presenter's data-column
 * table, or else from the variable's dialog info. Choosing one writes its key as a short date into
 * the text box. Value ignores the stored preset and parses the text box unless "not assigned" is
 * shown and ticked, so typed text and preset choices meet only in that text.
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
	internal sealed class ElledorValueDateTimeItemControl : UserControl, IElledorValueItemControl
	{
		private readonly ElledorVariable variable;
		private ElledorDateTimeType dateTimeType;
		private ElledorDialogInfoValue oldValue;
        private StackPanel panelContent;
		private ElledorTextBox dateTimeInput1;
		private ElledorCheckBox checkBoxNotAssigned;

		#region IElledorValueItemControl.Value
		public object Value
		{
			get
			{
				// For a non-nullable DateTime the box is hidden, so the text is always parsed,
				// even when it is empty.
				if (this.checkBoxNotAssigned.Visibility != Visibility.Visible ||
					!this.checkBoxNotAssigned.IsChecked.GetValueOrDefault())
				{
                    return ElledorDateTime.Parse(this.dateTimeInput1.Text);
				}

				return null;
			}
		}
		#endregion

		#region IElledorValueItemControl.RequestFromUserType
		public ElledorRequestFromUserType RequestFromUserType
		{
			get
			{
                return variable.Type == typeof(DateTime) ? ElledorRequestFromUserType.DateValue : ElledorRequestFromUserType.NullableDateValue;
			}
		}
		#endregion

		#region Handlers
		private void DropDownButtonItemChanged(object sender, ElledorParameterInfoValueEventArgs e)
		{
			this.oldValue = e.NewValue as ElledorDialogInfoValue;

			// A missing selection or a null key ticks "not assigned" only when that box is shown;
			// a hidden box leaves the previous text in place.
			if (this.oldValue == null || this.oldValue.Key == null)
			{
				if (checkBoxNotAssigned.Visibility == Visibility.Visible)
					checkBoxNotAssigned.IsChecked = true;
			}
			else
			{
				this.checkBoxNotAssigned.IsChecked = false;
				// The key must be a DateTime for this cast. Only the current culture's short date
				// is written, so a preset's time of day is lost before Value parses the text.
				this.dateTimeInput1.Text = ((DateTime)this.oldValue.Key).ToShortDateString();
			}
		}

		private void CheckBoxNotAssignedChecked(object sender, RoutedEventArgs e)
		{
			this.dateTimeInput1.IsEnabled = !this.checkBoxNotAssigned.IsChecked.GetValueOrDefault();
		}
		#endregion

		private void InitializeComponent()
		{
			this.Margin = new Thickness(0, 2, 0, 2);

            this.panelContent = new StackPanel { Orientation = Orientation.Horizontal };
            
			this.dateTimeInput1 = new ElledorTextBox { Width = 300 };

			this.checkBoxNotAssigned = new ElledorCheckBox
			{
				VerticalAlignment = VerticalAlignment.Center,
                Content = ElledorLocalization.Get("Report", "NotAssigned")
			};
			this.checkBoxNotAssigned.Checked += this.CheckBoxNotAssignedChecked;
			this.checkBoxNotAssigned.Unchecked += this.CheckBoxNotAssignedChecked;

			this.panelContent.Children.Add(this.dateTimeInput1);
			this.panelContent.Children.Add(this.checkBoxNotAssigned);
            this.Content = this.panelContent;
		}

        public ElledorValueDateTimeItemControl(ElledorViewerControl viewerControl, ElledorVariable variable)
		{
			this.InitializeComponent();
			this.variable = variable;
			this.dateTimeType = variable.DialogInfo.DateTimeType;
            this.checkBoxNotAssigned.Content = ElledorLocalization.Get("Report", "NotAssigned");

            //Apply data source 
            List<ElledorDialogInfoValue> values = new List<ElledorDialogInfoValue>();
            if (viewerControl.viewerPresenter.ParametersDataColumnsVariables != null && viewerControl.viewerPresenter.ParametersDataColumnsVariables.ContainsKey(variable.Name))
            {
                var list = viewerControl.viewerPresenter.ParametersDataColumnsVariables[variable.Name] as List<string[]>;
                if (list != null)
                {
                    foreach (string[] item in list)
                    {
                        DateTime parsed;
                        // Index 0 is the key text and index 1 the label. A row that
                        // DateTime.TryParse rejects is kept, with DateTime.Now, the moment the
                        // control is built, as its key.
                        if (!DateTime.TryParse(item[0], out parsed)) parsed = DateTime.Now;
                        var value = new ElledorDialogInfoValue(parsed, item[1]);
                        values.Add(value);
                    }
                }
            }

            else
            {
                var dialogInfoItems = variable.DialogInfo.GetDialogInfoItems(typeof(DateTime));
                for (var index = 0; index < dialogInfoItems.Count; index++)
                {
                    var dialogInfoItem = dialogInfoItems[index] as ElledorDateTimeDialogInfoItem;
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
            // This is set before the initial value because a missing date only ticks "not
            // assigned" when the box is visible.
            this.checkBoxNotAssigned.Visibility = (variable.DialogInfo.AllowUserValues && variable.Type == typeof(DateTime?)).ToVisibility();

            // The "not assigned" handler also writes IsEnabled, but that box is shown, and so can
            // become ticked, only when user values are allowed.
            this.dateTimeInput1.IsEnabled = variable.DialogInfo.AllowUserValues;

            if (variable.ValueObject is DateTime)
                this.dateTimeInput1.Text = ((DateTime)variable.ValueObject).ToShortDateString();
            else if (this.checkBoxNotAssigned.Visibility == Visibility.Visible)
                this.checkBoxNotAssigned.IsChecked = true;
			#endregion
		}
	}
}
