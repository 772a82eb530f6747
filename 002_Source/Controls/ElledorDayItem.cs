/*
 * Handles a click on a day cell in the date picker's days grid: it keeps the clicked day checked,
 * unchecks its siblings, then closes the popup and applies the chosen date.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Controls.RT.Controls
{
	internal sealed class ElledorDayItem : ToggleButton
	{
		Panel parentPanel;
		readonly ElledorDatePickerDaysControl parentRoot;

		protected override void OnToggle()
		{
			base.OnToggle();

			if (parentPanel == null)
				parentPanel = (Panel)VisualTreeHelper.GetParent(this);

            // The cell's position among its panel's children is its index into parentRoot.Items,
            // so both must stay in the same order.
            var dt = ((ElledorDatePickerDaysControl.ElledorDateItem)parentRoot.Items[parentPanel.Children.IndexOf(this)]).dt;

			parentRoot.ElledorDatePicker.ElledorDatePickerControl.newDateTime = dt;

			if (IsChecked == true)
			{
				// Every child of the panel must be an ElledorDayItem, or the loop's cast throws.
				foreach (ElledorDayItem item in parentPanel.Children)
				{
					if (item != this && item.IsChecked == true)
						item.IsChecked = false;
				}
			}
			else
			{
				// Clicking the already checked day unchecks it in base.OnToggle, so it is
				// re-checked here.
				IsChecked = true;
			};

			parentRoot.ElledorDatePicker.HidePopup();
			parentRoot.ElledorDatePicker.ApplyNewDateTime(dt);
			// Cleared after the apply, so the pending value exists only while ApplyNewDateTime
			// runs.
			parentRoot.ElledorDatePicker.ElledorDatePickerControl.newDateTime = null;
		}

		internal ElledorDayItem(ElledorDatePickerDaysControl parentRoot)
		{
			DefaultStyleKey = typeof(ElledorDayItem);
			this.parentRoot = parentRoot;
		}
	}
}
