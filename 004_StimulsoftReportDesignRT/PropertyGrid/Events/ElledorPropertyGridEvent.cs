/*
 * Links one report event to a row of the property grid. The constructor stores the grid, the
 * selected objects and the event property name, then Initialize builds a labelled two-column grid
 * and passes it to CreateEditor. SetNewValue writes a script string into the text box and into the
 * event of every selected object by reflection. CheckValue reads the script back, and shows it
 * only when one object is selected.
 */
using System;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Report.Events;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using System.Reflection;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Events
{
	internal sealed partial class ElledorPropertyGridEvent : ContentControl
	{
		#region Fields
		private ElledorPropertyGrid propertyGrid = null;
		/// <summary>
		/// The selected objects that share the event; SetNewValue writes to all of them, and
		/// CheckValue reads only the first.
		/// </summary>
		private object[] objs = null;
		private string eventName = null;
		private ElledorTextBox textBox = null;
		#endregion

		#region Methods
		private void btn_Click(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Looks up the event property by name on each object's own runtime type, so objects of
		/// different classes work as long as each has a property named eventName that holds an
		/// ElledorEvent.
		/// </summary>
		private void SetNewValue(object value)
		{
			var str = (string)value;

			this.textBox.Text = str;

			int index = -1;

			while (++index < this.objs.Length)
			{
				Type type = this.objs[index].GetType();
				PropertyInfo propertyInfo = type.GetProperty(this.eventName);

				ElledorEvent theEvent = (ElledorEvent)propertyInfo.GetValue(this.objs[index], null);
				theEvent.Script = str;

				propertyInfo.SetValue(this.objs[index], theEvent, null);
			}
		}

		private string CheckValue()
		{
			// Several selected objects may have different scripts, so an empty string is shown
			// rather than any one of them; objs must hold at least one object to get past this
			// check.
			if (objs.Length > 1)
				return string.Empty;

			Type type = this.objs[0].GetType();
			PropertyInfo propertyInfo = type.GetProperty(this.eventName);
			ElledorEvent theEvent = (ElledorEvent)propertyInfo.GetValue(this.objs[0], null);
			return theEvent.Script;
		}

		private Grid CreateGrid()
		{
			var mainGrid = new Grid();
			this.Height = 22;
			this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            mainGrid.Margin = new Thickness(0, 1, 0, 1);

			var colDef1 = new ColumnDefinition();
			var colDef2 = new ColumnDefinition();

			// The label column is fixed at 100 pixels; the second column keeps its default star
			// width and takes the rest of the 22-pixel-high row.
			colDef1.Width = new GridLength(100, GridUnitType.Pixel);

			mainGrid.ColumnDefinitions.Add(colDef1);
			mainGrid.ColumnDefinitions.Add(colDef2);
			string name = ElledorPropertyGridHelper.GetLocalizeEvent(eventName);
			var tb1 = new TextBlock { Text = name, HorizontalAlignment = HorizontalAlignment.Right };
			mainGrid.Children.Add(tb1);
			this.Content = mainGrid;
			return mainGrid;
		}

		private void Initialize()
		{
			var mainGrid = this.CreateGrid();
            this.CreateEditor(mainGrid);
		}
		#endregion

		#region Constructor
		public ElledorPropertyGridEvent(ElledorPropertyGrid propertyGrid, object[] objs, string eventName)
		{
			this.propertyGrid = propertyGrid;
			this.objs = objs;
			this.eventName = eventName;
			this.Initialize();
		}
		#endregion
	}
}
