/*
 * Shows an Edit button for a chart's Legend property that opens the legend editor window on the
 * first selected object's legend. The base constructor gets the fixed flags false, true, false
 * instead of values supplied by the caller.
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
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorLegendProperty : ElledorProperty
	{
        private readonly ElledorEditorToggleButton editorButton;

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			// Reset immediately so the toggle acts as a push button and can be pressed again.
			editorButton.IsChecked = false;
            
            // Throws InvalidCastException unless objs[0] is an ElledorChart whose Legend is an
            // ElledorLegend; any other selected objects are ignored.
            var elledorLegend = (ElledorLegend)((ElledorChart)this.objs[0]).Legend;

            var window = new ElledorLegendEditorWindow(elledorLegend);
            window.Show();
		}

		public ElledorLegendProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Legend", false, true, false)
		{
            var grid = this.CreateGrid();
		    this.editorButton = new ElledorEditorToggleButton { Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]" };
            this.editorButton.SetValue(Grid.ColumnProperty, 1);
		    this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
		}
	}
}
