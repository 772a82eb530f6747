/*
 * Edits a cap value stored under a named property of the selected objects, using a separate editor
 * window. When the button is pressed, GetDefaultValue loads the starting value into defaultValue,
 * and the window opens with it. When the window closes with a positive result, its CapValue
 * replaces defaultValue. SetNewValue then writes that value to every selected object and refreshes
 * the report with the update flags passed to the constructor.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.PropertyGrid.Controls;
using Stimulsoft.Report.RT.PropertyGrid;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorCapProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorEditorToggleButton editorButton = null;
		/// <summary>
		/// Cached across openings: once set it is never reread from the objects, so a later edit
		/// starts from the last value applied.
		/// </summary>
		private ElledorCap defaultValue = null;
		#endregion

		#region EventHandlers
		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			this.GetDefaultValue();

			var window = new ElledorCapEditorWindow(defaultValue, propertyName);
			window.Closed += this.CapEditorWindowClosed;
			window.Show();
		}

        private void CapEditorWindowClosed(object sender, EventArgs e)
		{
			// Unchecks the button whatever the result, so it can open the editor again.
			this.editorButton.IsChecked = false;

			var window = (ElledorCapEditorWindow)sender;
            // A cancelled edit leaves both the cached value and the objects untouched.
            if (!window.DialogResult) return;

            this.defaultValue = window.CapValue;
            // The argument is ignored here; SetNewValue always writes the cached defaultValue.
            this.SetNewValue(null);
		}
		#endregion

		#region Methods
		protected override void SetNewValue(object value)
		{
			for (int index = 0; index < objs.Length; index++)
			{
				Type type = objs[index].GetType();
				PropertyInfo property = type.GetProperty(propertyName);

				// The same instance is assigned to every selected object.
				property.SetValue(objs[index], defaultValue, null);
			}

            UpdateReport(updatePage, updateOnlyComponents, updatePropertyGrid, false);
		}

        private void GetDefaultValue()
		{
			// Only the first call loads a value; later calls keep the cached one.
			if (this.defaultValue != null) return;

			if (objs.Length != 1)
			{
				// With several objects (or none) selected, editing starts from a fresh cap instead
				// of any one object's value.
				this.defaultValue = new ElledorCap();
				return;
			}

			Type type = objs[0].GetType();
			PropertyInfo property = type.GetProperty(propertyName);
			this.defaultValue = (ElledorCap)property.GetValue(objs[0], null);
		}
		#endregion

		public ElledorCapProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName,
			bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
			: base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
		{
			#region Init grid
			var grid = this.CreateGrid();

			this.editorButton = new ElledorEditorToggleButton { Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]" };
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += new RoutedEventHandler(EditorButtonChecked);
			grid.Children.Add(this.editorButton);
			#endregion
		}
	}
}
