/*
 * Shows whether a chart series has conditions and opens a collection editor for them. CheckValue
 * reads the "Conditions" property into coll when exactly one object is selected. It returns true
 * when there is nothing to show, and UpdateProperty then picks the "no conditions" caption;
 * otherwise it shows the title caption. The editor window receives the first object as a series
 * together with coll, and closing it with a positive result refreshes the caption.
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
    internal sealed class ElledorChartConditionsProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorEditorToggleButton editorButton = null;
		private ElledorChartConditionsCollection coll = null;
		#endregion

		#region EventHandlers
		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			// coll holds whatever the last CheckValue read; with several objects selected it keeps
			// its earlier value, null if it was never set.
			var window = new ElledorChartConditionsCollectionWindow((ElledorSeries)objs[0], coll);
			window.Closed += this.ChartConditionsCollectionWindowClosed;
			window.Show();
		}

        private void ChartConditionsCollectionWindowClosed(object sender, EventArgs e)
		{
			this.editorButton.IsChecked = false;

			var window = (ElledorChartConditionsCollectionWindow)sender;
			if (!window.DialogResult) return;

            // Rereads the collection from the series so the caption matches its new count.
            UpdateProperty();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns true when the caption should say there are no conditions: several objects
		/// selected, a null collection, or an empty one.
		/// </summary>
		private bool CheckValue()
		{
			if (objs.Length == 1)
			{
				Type type = objs[0].GetType();
				PropertyInfo property = type.GetProperty(propertyName);

				coll = property.GetValue(objs[0], null) as ElledorChartConditionsCollection;

				if (coll != null && coll.Count > 0)
					return false;
			}

			return true;
		}
		#endregion

		#region IElledorPropertyGridObject
		public override void UpdateProperty()
		{
			var text = this.CheckValue() ? ElledorLocalization.Get("FormConditions", "NoConditions") : ElledorLocalization.Get("FormConditions", "title");
			editorButton.Content = "[" + text + "]";
		}
		#endregion

		public ElledorChartConditionsProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Conditions")
		{
			#region Init grid
			var grid = this.CreateGrid();

			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			// Setting the caption here also fills coll before the button can first be pressed.
			this.UpdateProperty();
			this.editorButton.Checked += new RoutedEventHandler(EditorButtonChecked);
			grid.Children.Add(this.editorButton);
			#endregion
		}
	}
}
