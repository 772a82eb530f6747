/*
 * Shows a property-grid row whose toggle button summarises a component's conditions and opens the
 * conditions editor page when pressed. The constructor builds the row grid, places the button in
 * column 1 and fills its caption through CheckValue; UpdateProperty repeats that step whenever the
 * grid refreshes the row.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.RT.Extensions;
using System.Reflection;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Conditions;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorConditionsProperty : ElledorProperty
	{
		#region Handlers

		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			// Unchecks first so the toggle behaves like a push button, because a button left
			// checked would not raise Checked on the next press.
			this.editorButton.IsChecked = false;
			var designerControl = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
			designerControl.Navigate(typeof(ElledorConditionsEditorPage), designerControl);
		}

		#endregion

		#region Methods
		private string CheckValue()
		{
			// Only a single selection is inspected. A multi-selection always shows the
			// no-conditions text, as does a null or empty collection.
			if (this.objs.Length == 1)
			{
				var type = this.objs[0].GetType();
				// GetProperty returns null when the type has no public property of that name, and
				// the GetValue call on the next line then throws.
				var property = type.GetProperty(this.propertyName);
				var value = property.GetValue(this.objs[0], null) as ElledorConditionsCollection;
				if (value != null && value.Count > 0) return ElledorLocalization.Get("FormConditions", "title");
			}
			return ElledorLocalization.Get("FormConditions", "NoConditions");
		}

		public override void UpdateProperty()
		{
            this.editorButton.Content = "[" + this.CheckValue() + "]";
		}

		#endregion

		#region Controls
		private readonly ElledorEditorToggleButton editorButton;
		#endregion

		public ElledorConditionsProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Conditions")
		{
			var grid = this.CreateGrid();

			//editorButton
			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Content = "[" + this.CheckValue() + "]";
			var editorButton = this.editorButton;
			editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

			grid.Children.Add(this.editorButton);
		}
	}
}
