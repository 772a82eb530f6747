/*
 * Handles a click on a year cell: it keeps the clicked year checked, stores that year as the
 * current one and switches the picker to its month view for the stored month and this year.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Controls.RT.Controls
{
	internal sealed class ElledorYearItem : ToggleButton
	{
		Panel parentPanel;
		readonly ElledorDatePickerYearControl parentRoot;

		protected override void OnToggle()
		{
			base.OnToggle();

			if (parentPanel == null)
				parentPanel = (Panel)VisualTreeHelper.GetParent(this);

			if (IsChecked == true)
			{
				foreach (ElledorYearItem item in parentPanel.Children)
				{
					if (item != this && item.IsChecked == true)
						item.IsChecked = false;
				}
			}
			else
			{
				// Clicking the already checked year unchecks it in base.OnToggle, so it is
				// re-checked here.
				IsChecked = true;
			};

			// The cell's index among its panel's children selects the matching entry in
			// parentRoot.Items, which carries the year.
			var dt = (ElledorDatePickerYearControl.ElledorYearItem)parentRoot.Items[parentPanel.Children.IndexOf(this)];
			parentRoot.ElledorDatePicker.ElledorDatePickerControl.ElledorDatePickerMonthControl.currentYear = dt.year;
			var month = parentRoot.ElledorDatePicker.ElledorDatePickerControl.ElledorDatePickerMonthControl.currentMonth;
			// The array holds the month first, then the year.
			parentRoot.ElledorDatePicker.ElledorDatePickerControl.ActiveControlMonth(new [] { month, dt.year });
		}

		internal ElledorYearItem(ElledorDatePickerYearControl parentRoot)
		{
			DefaultStyleKey = typeof(ElledorYearItem);
			this.parentRoot = parentRoot;
		}
	}
}
