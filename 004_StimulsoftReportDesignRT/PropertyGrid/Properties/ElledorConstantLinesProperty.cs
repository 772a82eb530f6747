/*
 * Shows a property-grid row for a component's constant lines as a toggle button that opens the
 * constant-lines editor page. Its caption is a fixed localized text that never reflects the
 * current lines, so the class reads no property value and overrides nothing to refresh it.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.Table;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorConstantLinesProperty : ElledorProperty
	{
		#region Handlers

		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			// Resetting IsChecked keeps the button reusable, since a toggle left checked raises no
			// Checked event on the next press.
			this.editorButton.IsChecked = false;
			var designerControl = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
			// Only the first selected object goes to the editor page, together with the designer
			// control. objs must hold at least one element, or the indexing throws.
			var townArgs = new object[2] { designerControl, this.objs[0] };
			designerControl.Navigate(typeof(ElledorConstantLinesEditorPage), townArgs);
		}

		#endregion

		#region Controls
		private readonly ElledorEditorToggleButton editorButton;
		#endregion

		public ElledorConstantLinesProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "ConstantLines", false, true, false)
		{
			var grid = this.CreateGrid();

			//editorButton
			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.Content = "(" + ElledorLocalization.Get("PropertyMain", "ConstantLines") + ")";
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			var editorButton = this.editorButton;
			editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

			grid.Children.Add(this.editorButton);
		}
	}
}
