/*
 * Property-grid row that picks the value of a Type property from a combo box built over
 * ElledorTypeWrapper.SimpleTypes. Each item shows the wrapper's name for its type and carries the
 * type in Tag. The constructor reads the first object's current type and pre-selects the matching
 * item before attaching the selection handler. A later selection stores that item's type, and
 * SetNewValue assigns it to the Type property of every selected object.
 */
using System;
using Stimulsoft.Base;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using System.Reflection;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorTypeProperty : ElledorProperty
	{
		private ElledorComboBox comboBox;
        private System.Type defaultValue;

		protected override void SetNewValue(object value)
		{
			for (int index = 0; index < objs.Length; index++)
			{
				System.Type classType = objs[index].GetType();
				PropertyInfo info = classType.GetProperty(propertyName);
				info.SetValue(objs[index], defaultValue, null);
			}
		}


		private void GetDefaultValue()
		{
			System.Type classType = objs[0].GetType();
			PropertyInfo info = classType.GetProperty(this.propertyName);

			// Only the first object is read, so with several objects the pre-selection reflects
			// objs[0] alone.
			defaultValue = (System.Type)info.GetValue(objs[0], null);
		}


		private void ComboBoxSelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
		{
			// Tag holds the System.Type set when the list was built, so no name lookup is needed.
			defaultValue = (comboBox.SelectedItem as ElledorComboBoxItem).Tag as System.Type;
			SetNewValue(null);
		}

		public ElledorTypeProperty(Stimulsoft.Report.RT.PropertyGrid.IElledorPropertyGrid propertyGrid,
			Object[] objs)
			: base(propertyGrid, objs, "Type")
		{
		    var grid = CreateGrid();
           
            comboBox = new ElledorComboBox();           
						
			Grid.SetColumn(comboBox, 1);

			this.GetDefaultValue();

			foreach (System.Type type in ElledorTypeWrapper.SimpleTypes)
			{
                var comboBoxItem = new ElledorComboBoxItem {Content = ElledorTypeWrapper.ToString(type), Tag = type};
			    // If the current type is not in SimpleTypes, no item starts selected.
			    if (type == defaultValue) comboBoxItem.IsSelected = true;

                comboBox.Items.Add(comboBoxItem);
			}
			// Attached after the items and their selection are in place.
			comboBox.SelectionChanged += ComboBoxSelectionChanged;
			grid.Children.Add(comboBox);
		}
	}
}
