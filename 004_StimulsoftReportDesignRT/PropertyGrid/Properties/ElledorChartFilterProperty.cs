/*
 * Shows whether a chart series has filters and opens a collection editor for them. CheckValue
 * reads the "Filters" property into the filters field for a single selection and returns true only
 * when it holds at least one filter. UpdateProperty uses that result to choose between the
 * "Filters" caption and the "no filters" caption. A positive close of the editor window reruns
 * UpdateProperty so the caption matches the edited collection.
 */
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Report.Design.RT.Chart;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorChartFilterProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorEditorToggleButton editorButton = null;
		private ElledorChartFiltersCollection filters = null;
		#endregion

		#region EventHandlers
		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
            // filters is the collection read by the last CheckValue; with several objects selected
            // it keeps its earlier value, null if it was never set.
            var window = new ElledorChartFiltersCollectionWindow((ElledorSeries)objs[0], filters);
            window.Closed += this.WindowClosed;
            window.Show();
		}

        private void WindowClosed(object sender, EventArgs e)
		{
            this.editorButton.IsChecked = false;

            // Cast to the base window type, which is enough to read DialogResult.
            var window = (ElledorWindow)sender;
            if (!window.DialogResult) return;

            this.UpdateProperty();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Unlike the conditions property, true here means filters exist: one object selected and a
		/// non-empty collection.
		/// </summary>
		private bool CheckValue()
		{
			if (objs.Length == 1)
			{
				Type type = objs[0].GetType();
				PropertyInfo property = type.GetProperty(propertyName);

				filters = property.GetValue(objs[0], null) as ElledorChartFiltersCollection;

				if (filters != null && filters.Count > 0)
					return true;
			}

			return false;
		}
		#endregion

		#region IElledorPropertyGridObject
		public override void UpdateProperty()
		{
			var text = this.CheckValue() ? ElledorLocalization.Get("PropertyMain", "Filters") : ElledorLocalization.Get("FormBand", "NoFilters");
			this.editorButton.Content = "[" + text + "]";
		}
		#endregion

		public ElledorChartFilterProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Filters")
		{
			#region Init grid
			var grid = this.CreateGrid();

			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			// Called before the button is added, so the caption and the filters field are ready
			// when the button first shows.
			this.UpdateProperty();
			grid.Children.Add(editorButton);
			#endregion
		}
	}
}
