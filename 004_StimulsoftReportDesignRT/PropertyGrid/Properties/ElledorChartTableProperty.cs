/*
 * Opens a table editor window for the table of the first selected chart when the button is
 * pressed. The button is unchecked at once so it behaves as a push button. The window receives the
 * designer control and the table object, and this property writes no value itself.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Design.RT.Chart;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorChartTableProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorEditorToggleButton editorButton = null;
		#endregion

		#region EventHandlers
		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			this.editorButton.IsChecked = false;

			var designerControl = (ElledorDesignerControl)propertyGrid.DesignerControl;
			var table = ((ElledorChart)objs[0]).Table;
			var window = new ElledorTableEditorWindow(designerControl, table);
			window.Show();
		}
		#endregion

		public ElledorChartTableProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Table", false, true, false)
		{
			#region Init grid
			var grid = this.CreateGrid();

			// The caption is a static localized "Edit" in brackets; it does not reflect the
			// table's contents.
			this.editorButton = new ElledorEditorToggleButton { Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]" };
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
			#endregion
		}
	}
}
