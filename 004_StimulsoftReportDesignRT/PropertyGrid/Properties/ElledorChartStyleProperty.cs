/*
 * Lets the user choose one of 25 numbered chart styles from a combo box and applies it to the
 * first selected chart. The combo index is turned into a style class name by adding one and
 * padding to two digits, and ElledorActivator creates an instance of that class by name. The Lock
 * flag stops the selection handler from applying a style again while UpdateProperty sets the index
 * from the chart's current StyleId.
 */
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.RT.PropertyGrid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorChartStyleProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorComboBox comboBox = null;
		/// <summary>
		/// Set only while UpdateProperty changes the selection in code.
		/// </summary>
		private bool Lock = false;
		#endregion

		#region EventHandlers
		private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (Lock) return;

			// Index 0 becomes "01" and index 12 becomes "13", giving type names like
			// "Stimulsoft.Report.Chart.ElledorStyle13".
			int index = comboBox.SelectedIndex + 1;
			string number = index < 10 ? "0" + index : index.ToString();

			var chartStyle = (ElledorChartStyle)ElledorActivator.CreateObject("Stimulsoft.Report.Chart.ElledorStyle" + number);

			var chart = (ElledorChart)objs[0];
			chart.Style = chartStyle;

			// A custom style also records its report style name on the chart.
			if (chart.Style is ElledorCustomStyle)
				chart.CustomStyleName = ((ElledorCustomStyle)chartStyle).CustomCore.ReportChartStyle.Name;

			// Applies the new style's settings to the chart through its core.
			chart.Core.ApplyStyle(chart.Style);

			UpdateReport(false, true, false, false);
		}
		#endregion

		#region Methods
		public override void UpdateProperty()
		{
			Lock = true;
			var styleEditorId = ((ElledorChart)objs[0]).Style.Core.StyleId;
			// The StyleId is cast directly to a combo index, so style ids must match the item
			// order built in the constructor.
			comboBox.SelectedIndex = (int)styleEditorId;
			Lock = false;
		}
		#endregion

		public ElledorChartStyleProperty(IElledorPropertyGrid propertyGrid, object[] objs)
            : base(propertyGrid, objs, "Style", false, true, false)
		{
			var styleEditorId = ((ElledorChart)objs[0]).Style.Core.StyleId;

			#region Init grid
			var grid = CreateGrid();

			this.comboBox = new ElledorComboBox();
			this.comboBox.SetValue(Grid.ColumnProperty, 1);
			var items = new string[25];
			var styleString = ElledorLocalization.Get("Chart", "Style");
			int index = 1;
			// Items 1 to 9 get a leading zero, and the second loop carries index on from 10 to 25,
			// giving captions Style01 to Style25 after the localized prefix.
			for (; index < 10; index++)
			{
				var propertyItem = styleString + "0" + index;
				items[index - 1] = propertyItem;
			}
			for (; index < items.Length + 1; index++)
			{
				var propertyItem = styleString + index;
				items[index - 1] = propertyItem;
			}
			this.comboBox.ItemsSource = items;
			this.comboBox.SelectedIndex = (int)styleEditorId;
			this.comboBox.SelectionChanged += new SelectionChangedEventHandler(this.ComboBoxSelectionChanged);
			grid.Children.Add(this.comboBox);
			#endregion
		}
	}
}
