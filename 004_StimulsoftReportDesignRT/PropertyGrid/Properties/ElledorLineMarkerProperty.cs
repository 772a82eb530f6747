/*
 * Shows an Edit button for the LineMarker property that opens the shared line-marker window,
 * preloaded with the first selected object's marker. The button stays checked while the window is
 * open, and the close handler unchecks it and detaches itself.
 */
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Report.Design.RT.Chart;
using Stimulsoft.Report.Design.RT.Editors;
using Stimulsoft.Report.RT;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorLineMarkerProperty : ElledorProperty
	{
		private readonly ElledorEditorToggleButton editorButton;

		/// <summary>
		/// Read once in the constructor from objs[0] by reflection, so later changes to the object
		/// are not picked up here.
		/// </summary>
		private readonly IElledorLineMarker defaultValue;

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			var window = ElledorLineMarkerWindow.DefaultLineMarkerWindow;
			// The window instance is shared, so this handler is attached on each opening and
			// removed in LineMarkerWindowClosed, which keeps one opening from raising several
			// callbacks.
			window.Closed += this.LineMarkerWindowClosed;
			window.DefaultValue = defaultValue;
			window.Show();
		}

        private void LineMarkerWindowClosed(object sender, EventArgs e)
		{
            this.editorButton.IsChecked = false;
			var window = (ElledorLineMarkerWindow)sender;
			window.Closed -= this.LineMarkerWindowClosed;
		}

		public ElledorLineMarkerProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "LineMarker", false, true, false)
		{
			this.defaultValue = (IElledorLineMarker)this.objs[0].GetType().GetProperty(this.propertyName).GetValue(this.objs[0], null);

			var grid = this.CreateGrid();
			this.editorButton = new ElledorEditorToggleButton { Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]" };
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
		}
	}
}
