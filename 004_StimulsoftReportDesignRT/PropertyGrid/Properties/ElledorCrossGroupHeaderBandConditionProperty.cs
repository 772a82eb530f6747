/*
 * Shows a property-grid row for the condition of a cross group header band, as a toggle button
 * with a fixed localized edit caption. Pressing it opens ElledorGroupHeaderBandEditorPage for the
 * first selected object. The caption does not depend on the current condition, so nothing is read
 * back.
 */
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Dictionary;
using Stimulsoft.Report.Design.RT.Editors;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorCrossGroupHeaderBandConditionProperty : ElledorProperty
	{
		#region Handlers

		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			// Clearing IsChecked before navigating lets the next press raise Checked again.
			this.editorButton.IsChecked = false;
			var designerControl = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
			// The page receives an array holding the designer control and the first selected band;
			// any further selected objects are ignored.
			var args = new object[] { designerControl, this.objs[0] };
			designerControl.Navigate(typeof(ElledorGroupHeaderBandEditorPage), args);
		}

		#endregion
		
		#region Controls
		private readonly ElledorEditorToggleButton editorButton;
		#endregion

		public ElledorCrossGroupHeaderBandConditionProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Condition")
		{
			var grid = this.CreateGrid();

			//editorButton
			this.editorButton = new ElledorEditorToggleButton();
            this.editorButton.Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]";
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			var editorButton = this.editorButton;
			editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

			grid.Children.Add(this.editorButton);
		}
	}
}
