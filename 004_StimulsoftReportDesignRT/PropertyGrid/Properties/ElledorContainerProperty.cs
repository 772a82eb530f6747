/*
 * Lets the user pick a container for a selected clone component through a selection window, and
 * shows the chosen container's name on a toggle button. Pressing the button opens
 * ElledorContainerSelectWindow for the first selected object. When that window closes, the button
 * is unchecked, and the caption is rebuilt by CheckValue only when the window reports a positive
 * DialogResult. The constructor and UpdateProperty also use CheckValue to set the caption.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.Table;
using Stimulsoft.Base.RT.Extensions;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Design.RT.Editors;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
	internal sealed class ElledorContainerProperty : ElledorProperty
	{
		#region Handlers

		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			// objs[0] must be an ElledorClone, otherwise the cast throws an InvalidCastException.
			var containerSelectWindow = new ElledorContainerSelectWindow(this.propertyGrid.DesignerControl, (ElledorClone)this.objs[0]);
			containerSelectWindow.Closed += new System.EventHandler(this.ContainerSelectWindowClosed);
			containerSelectWindow.Show();
		}

		private void ContainerSelectWindowClosed(object sender, System.EventArgs e)
		{
			// The button stays checked while the window is open and is released here, whether the
			// dialog was accepted or cancelled.
			this.editorButton.IsChecked = false;
			var win = (ElledorWindow)sender;
			if (!win.DialogResult) return;
			
            this.editorButton.Content = this.CheckValue();
		}

		#endregion

		#region Methods
		private string CheckValue()
		{
			if (this.objs.Length == 1)
			{
				var clone = (ElledorClone)this.objs[0];
				var container = clone.Container;
				if (container != null)
				{
					// A named container is shown in brackets: a container named Panel1 gives
					// [Panel1]. The not-assigned text below is returned without brackets.
					return "[" + container.Name + "]";
				}
			}
			return ElledorLocalization.Get("Report", "NotAssigned");
		}

		public override void UpdateProperty()
		{
			this.editorButton.Content = this.CheckValue();
		}

		#endregion

		#region Controls
		private readonly ElledorEditorToggleButton editorButton;
		#endregion

		public ElledorContainerProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Container")
		{
			var grid = this.CreateGrid();

			//editorButton
			this.editorButton = new ElledorEditorToggleButton();
			this.editorButton.Content = this.CheckValue();
			this.editorButton.SetValue(Grid.ColumnProperty, 1);
			var editorButton = this.editorButton;
			editorButton.Checked += new RoutedEventHandler(this.EditorButtonChecked);

			grid.Children.Add(this.editorButton);
		}
	}
}
