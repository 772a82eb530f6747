/*
 * Picks how check boxes spell their two states, choosing from four fixed pairs in a combo box. A
 * user selection is written as the Values string to every selected check box, and the report is
 * then refreshed. UpdateProperty shows the single object's current Values, or the first pair when
 * several are selected. It sets the Lock flag while it does so, so the selection handler does not
 * write back.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorCheckBoxValuesProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorComboBox comboBox = null;
		private bool Lock = false;
		#endregion

		#region EventHandlers
		private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (Lock) return;
			// SelectedItem is one of the four pair strings; SetNewValue casts it back to string.
			this.SetNewValue(this.comboBox.SelectedItem);
		}
		#endregion

		#region Methods
		protected override void SetNewValue(object value)
		{
			string newValue = (string)value;

			for (int index = 0; index < objs.Length; index++)
			{
				// Every selected object must be a check box, or the cast throws.
				var elledorPrimitive = (Stimulsoft.Report.Components.ElledorCheckBox)objs[index];
				elledorPrimitive.Values = newValue;
			}

            UpdateReport(updatePage, updateOnlyComponents, updatePropertyGrid, false);
		}
		#endregion

		#region IElledorPropertyGridObject
		public override void UpdateProperty()
		{
			Lock = true;
			if (objs.Length == 1)
			{
				var elledorPrimitive = (Stimulsoft.Report.Components.ElledorCheckBox)objs[0];
				comboBox.SelectedItem = elledorPrimitive.Values;
			}
			else
			{
				// With several objects selected, the first pair is shown, not the objects' own
				// values.
				comboBox.SelectedIndex = 0;
			}
			Lock = false;
		}
		#endregion

		public ElledorCheckBoxValuesProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Values")
		{
			#region Init grid
			var grid = CreateGrid();

			this.comboBox = new ElledorComboBox ();
			this.comboBox.ItemsSource = new string[]{"true/false", "yes/no", "on/off", "1/0"};
			// Runs before the handler is attached, so the initial selection is not written back to
			// the objects.
			this.UpdateProperty();
			this.comboBox.SelectionChanged += this.ComboBoxSelectionChanged;
			this.comboBox.SetValue(Grid.ColumnProperty, 1);
			grid.Children.Add(comboBox);
			#endregion
		}
	}
}
