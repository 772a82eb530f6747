/*
 * Handles a click on a month cell: it keeps the clicked month checked, records that month, builds
 * a date in it for the current year and switches the picker to its days view.
 */
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Controls.RT.Controls
{
	internal sealed class ElledorMonthItem : ToggleButton
	{
		Panel parentPanel;
		readonly ElledorDatePickerMonthControl parentRoot;

		protected override void OnToggle()
		{
			base.OnToggle();

			if (parentPanel == null)
				parentPanel = (Panel)VisualTreeHelper.GetParent(this);

			if (IsChecked == true)
			{
				foreach (ElledorMonthItem item in parentPanel.Children)
				{
					if (item != this && item.IsChecked == true)
						item.IsChecked = false;
				}
			}
			else
			{
				// Clicking the already checked month unchecks it in base.OnToggle, so it is
				// re-checked here.
				IsChecked = true;
			};

			// The child index is zero-based, hence month + 1 when building the date.
			var month = parentPanel.Children.IndexOf(this);
			parentRoot.ElledorDatePicker.ElledorDatePickerControl.ElledorDatePickerMonthControl.currentMonth = month;
			var dt = parentRoot.ElledorDatePicker.ElledorDatePickerControl.ElledorDatePickerElledorDatesControl.CurrentDateTimeInternal;
			var year = parentRoot.ElledorDatePicker.ElledorDatePickerControl.ElledorDatePickerMonthControl.currentYear;
			// Clamps the day to the month's length: day 31 when picking February of a non-leap
			// year gives DaysInMonth 28, so the day becomes 28.
			var day = Math.Min(dt.Day, DateTime.DaysInMonth(year, month + 1));
			dt = new DateTime(year, month + 1, day);
			parentRoot.ElledorDatePicker.ElledorDatePickerControl.ActiveControlDays(dt);
		}

		internal ElledorMonthItem(ElledorDatePickerMonthControl parentRoot)
		{
			DefaultStyleKey = typeof(ElledorDayItem);
			this.parentRoot = parentRoot;
		}
	}
}
