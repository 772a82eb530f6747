/*
 * Provides an Edit button in the property grid for the fixed "Interaction" property. The value is
 * read from the first selected object only when the row is built. Pressing the button navigates
 * the designer to the interaction editor page, handing it the designer control, that value and the
 * band flag. SetNewValue copies the held value back to each selected object as a separate clone.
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
using System.Reflection;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorInteractionProperty : ElledorProperty
	{
		private readonly ElledorEditorToggleButton editorButton;

		/// <summary>
		/// Passed to the editor page as its third parameter and set only in the constructor.
		/// </summary>
		private bool isBandInteraction;

		private ElledorInteraction defaultInteraction;

		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			// Unchecking at once makes the toggle behave as a push button, so the next press
			// raises Checked again.
			editorButton.IsChecked = false;
			var designerControl = (ElledorDesignerControl)propertyGrid.DesignerControl;
			var ps = new object[] { designerControl, defaultInteraction, isBandInteraction };
			designerControl.Navigate(typeof(ElledorInteractionEditorPage), ps);
		}

		protected override void SetNewValue(object value)
		{
			for (int index = 0; index < this.objs.Length; index++)
			{
				Type type = this.objs[index].GetType();
				PropertyInfo info = type.GetProperty(this.propertyName);
				// Each object receives its own Clone() result rather than the held instance, and
				// the value parameter itself is not used.
				info.SetValue(this.objs[index], this.defaultInteraction.Clone(), null);
			}
		}

		private void CheckValue()
		{
			Type type = this.objs[0].GetType();
			PropertyInfo info = type.GetProperty(this.propertyName);
			this.defaultInteraction = (ElledorInteraction)info.GetValue(this.objs[0], null);
		}

		public ElledorInteractionProperty(IElledorPropertyGrid propertyGrid, object[] objs, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid, bool isBandInteraction)
			: base(propertyGrid, objs, "Interaction", updatePage, updateOnlyComponents, updatePropertyGrid)
		{
			// Only the first selected object's interaction is read; the other entries in objs are
			// not compared.
			this.CheckValue();
			this.isBandInteraction = isBandInteraction;

            var grid = this.CreateGrid();
            this.editorButton = new ElledorEditorToggleButton { Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]" };
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
		}
	}
}
