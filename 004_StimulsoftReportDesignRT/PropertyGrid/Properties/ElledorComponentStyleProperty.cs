/*
 * Shows a component's style name on a button and lets the user pick a style from a styles control.
 * That control receives SetNewValue as its callback, along with the current name. SetNewValue
 * stores the chosen style's name on the button and writes it to the "ComponentStyle" property of
 * every selected object. CheckValue reads the current name for a single selection and replaces
 * null with an empty string, so the button never shows null.
 */
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Conditions;
using Stimulsoft.Report.Components;
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorComponentStyleProperty : ElledorProperty
	{
		#region Fields
		private readonly ElledorEditorToggleButton editorButton = null;
		/// <summary>
		/// Shared by CheckValue, SetNewValue and the styles control, which receives it as the
		/// current name.
		/// </summary>
		private string defaultValue = null;
		#endregion

		#region EventHandlers
		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			ElledorStylesControl.Show((ElledorDesignerControl)propertyGrid.DesignerControl, editorButton,
                defaultValue, SetNewValue);
		}
		#endregion

		#region Methods
		protected override void SetNewValue(object value)
		{
            var style = value as ElledorBaseStyle;
            // A null value, or one that is not a base style, clears the style by writing an empty
            // name.
            this.defaultValue = style == null ? string.Empty : style.Name;
            this.editorButton.Content = this.defaultValue;

			for (int index = 0; index < objs.Length; index++)
			{
				Type type = objs[index].GetType();
				PropertyInfo property = type.GetProperty(propertyName);
				
				// The style is stored by its name, not as the style object.
				property.SetValue(objs[index], defaultValue, null);
			}

			UpdateReport(false, true, false, false);
		}

		private void CheckValue()
		{
			if (objs.Length == 1)
			{
				Type type = objs[0].GetType();
				PropertyInfo property = type.GetProperty(propertyName);

				// With several objects selected this read is skipped and the previous name stays,
				// empty at first.
				defaultValue = property.GetValue(objs[0], null) as string;
			}

			if (defaultValue == null)
				defaultValue = string.Empty;
		}
		#endregion

		#region IElledorPropertyGridObject
		public override void UpdateProperty()
		{
			CheckValue();
			editorButton.Content = defaultValue;
		}
		#endregion

		public ElledorComponentStyleProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "ComponentStyle")
		{
			#region Init grid
			var grid = CreateGrid();

			this.editorButton = new ElledorEditorToggleButton();
			this.UpdateProperty();
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
			#endregion
		}
	}
}
