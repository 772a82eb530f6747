/*
 * Shows enum values in an ElledorComboBox under localized names, with each item's Tag holding the
 * raw enum value. FillOnlyCurrentValue appends one item for a single value. FillValues rebuilds
 * the list from every value of a type and then selects one by its numeric value.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using System;

namespace Stimulsoft.Report.Design.RT.Helpers
{
	internal static class ElledorEnumHelper
	{
		#region Methods
		public static void FillOnlyCurrentValue(ElledorComboBox comboBox, object value)
		{
			Type type = value.GetType();
			// The lookup key is the type name followed by the value's name, for example "Align"
			// plus "Left" gives "AlignLeft". If no translation is found, the plain enum name is
			// shown.
			string localName = ElledorLocalization.GetEnumValue(type.Name + value);
			if (localName == null) localName = value.ToString();
            ElledorComboBoxItem item = new ElledorComboBoxItem
            {
				Content = localName,
				Tag = value
			};
			comboBox.Items.Add(item);
			// The list is not cleared first, so index 0 is the new item only when the box was
			// empty.
			comboBox.SelectedIndex = 0;
		}
		public static void FillValues(ElledorComboBox comboBox, Type type, object selectedType)
		{
			comboBox.Items.Clear();
			Array values = Enum.GetValues(type);
			foreach (object value in values)
			{
				string localName = ElledorLocalization.GetEnumValue(type.Name + value);
				if (localName == null) localName = value.ToString();
                ElledorComboBoxItem item = new ElledorComboBoxItem
                {
					Content = localName,
					Tag = value
				};
                comboBox.Items.Add(item);
			}
			// The enum's numeric value is used as the index, so it picks the matching item only
			// when the values run 0, 1, 2 in list order.
			comboBox.SelectedIndex = (int)selectedType;
		}
		#endregion
	}
}
