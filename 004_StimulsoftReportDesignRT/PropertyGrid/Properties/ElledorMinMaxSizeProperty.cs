/*
 * Edits a SizeD property, named by the caller, through a button captioned with the size's ToString
 * text. Pressing it opens a min/max window seeded with the current size. A close with a true
 * DialogResult hands the window's SizeValue to SetNewValue, which writes it to every selected
 * object and updates the report with the constructor's flags. CheckValue reads the value only when
 * one object is selected; otherwise SizeD.Empty is shown and used as the window's starting value.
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
	internal sealed class ElledorMinMaxSizeProperty : ElledorProperty
	{
		private readonly ElledorEditorToggleButton editorButton;

        private SizeD defaultValue;

		private void EditorButtonChecked(object sender, RoutedEventArgs e)
		{
			var window = new ElledorMinMaxWindow(this.defaultValue);
			window.Closed += this.MinMaxWindowClosed;
			window.Show();
		}

		private void MinMaxWindowClosed(object sender, EventArgs e)
		{
			// Unchecked on every close, whether cancelled or not.
			this.editorButton.IsChecked = false;

            var window = (ElledorMinMaxWindow)sender;
            if (!window.DialogResult) return;

            this.SetNewValue(window.SizeValue);
		}

		protected override void SetNewValue(object value)
		{
			this.defaultValue = (SizeD)value;
			this.editorButton.Content = this.defaultValue.ToString();

			for (int index = 0; index < this.objs.Length; index++)
			{
				Type type = this.objs[index].GetType();
				PropertyInfo info = type.GetProperty(this.propertyName);
                info.SetValue(this.objs[index], this.defaultValue, null);
			}

		    // There is no comparison with the previous value, so confirming an unchanged size
		    // still writes the objects and updates the report.
		    this.UpdateReport(this.updatePage, this.updateOnlyComponents, this.updatePropertyGrid);
		}
		
		private void CheckValue()
		{
		    if (this.objs.Length == 1)
		    {
		        Type type = this.objs[0].GetType();
		        PropertyInfo info = type.GetProperty(this.propertyName);
		        this.defaultValue = (SizeD)info.GetValue(this.objs[0], null);
		    }
			else
				this.defaultValue = SizeD.Empty;
		}

		public override void UpdateProperty()
		{
            // Re-reads the objects on each call, so the caption follows changes made elsewhere.
            this.CheckValue();
			this.editorButton.Content = this.defaultValue.ToString();
		}

		public ElledorMinMaxSizeProperty(IElledorPropertyGrid propertyGrid, object[] objs, string propertyName, bool updatePage, bool updateOnlyComponents, bool updatePropertyGrid)
            : base(propertyGrid, objs, propertyName, updatePage, updateOnlyComponents, updatePropertyGrid)
		{
            var grid = this.CreateGrid();
            this.editorButton = new ElledorEditorToggleButton();
            // Placed after the button is created because UpdateProperty writes its Content.
            this.UpdateProperty();
		    this.editorButton.SetValue(Grid.ColumnProperty, 1);
            this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
		}
	}
}
