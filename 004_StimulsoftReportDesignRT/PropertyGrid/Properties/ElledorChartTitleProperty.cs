/*
 * Opens a title editor window for the title of the first selected chart when the button is
 * pressed. The button is unchecked at once so it behaves as a push button, and the window receives
 * only the title object. This property writes nothing itself.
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
    internal sealed class ElledorChartTitleProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorEditorToggleButton editorButton = null;
		#endregion

		#region EventHandlers
		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			this.editorButton.IsChecked = false;

			var designerControl = (ElledorDesignerControl)propertyGrid.DesignerControl;
			var title = ((ElledorChart)objs[0]).Title;
			var window = new ElledorTitleEditorWindow(title);
			window.Show();
		}
		#endregion

		public ElledorChartTitleProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Title", false, true, false)
		{
			#region Init grid
			var grid = CreateGrid();

			// The caption is a static localized "Edit" in brackets; the title text itself is not
			// shown here.
			this.editorButton = new ElledorEditorToggleButton { Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]" };
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
			#endregion
		}
	}
}
