/*
 * Shows the MasterComponent property as a button captioned with the assigned component's name in
 * brackets. Pressing it navigates the designer to the band page in master-component selection
 * mode, passing the first selected object and this row itself. EditingComplete recomputes the
 * caption from the object, and both UpdateProperty and the constructor run it.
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
    internal sealed class ElledorMasterComponentProperty : ElledorProperty, IElledorEditingCompleteSupportProperty
    {
		private readonly ElledorEditorToggleButton editorButton;

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            this.editorButton.IsChecked = false;
            var designerControl = (ElledorDesignerControl)propertyGrid.DesignerControl;
            // The row is passed as a page parameter; it implements
            // IElledorEditingCompleteSupportProperty, whose EditingComplete refreshes the caption.
            var ps = new object[] { designerControl, this.objs[0], this, ElledorPropertyEditorWindowMode.SelectMasterComponent };
            designerControl.Navigate(typeof(ElledorBandPage), ps);
        }

		public void EditingComplete()
		{
			// With several objects selected, or with no component assigned, the caption falls back
			// to the localized NotAssigned text.
			if (this.objs.Length == 1)
			{
				Type type = this.objs[0].GetType();
				PropertyInfo info = type.GetProperty(this.propertyName);
				var component = info.GetValue(this.objs[0], null) as ElledorComponent;

			    if (component != null)
			    {
			        this.editorButton.Content = $"[{component.Name}]";
			        return;
			    }
			}
		    this.editorButton.Content = "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
		}

		public override void UpdateProperty()
		{
			this.EditingComplete();
		}

		public ElledorMasterComponentProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "MasterComponent")
		{
			var grid = this.CreateGrid();

            this.editorButton = new ElledorEditorToggleButton();
		    this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);

			// Runs after the button exists, since it sets the button's Content.
			this.EditingComplete();
		}
	}
}
