/*
 * Adds a property-grid row whose label is the localized page-setup toolbar caption and whose
 * second column holds an edit toggle button. Checking that button makes the designer navigate to
 * the page-setup page for the first edited object.
 */
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.RT.PropertyGrid;

namespace Stimulsoft.Report.Design.RT.PropertyGrid.Properties
{
    internal sealed class ElledorPageSetupProperty : ElledorProperty
    {        
        #region Fields
        private readonly ElledorEditorToggleButton editorButton;
        #endregion

        #region Handlers

        private void EditorButtonChecked(object sender, RoutedEventArgs e)
        {
            ElledorDesignerControl designerControl = (ElledorDesignerControl)this.propertyGrid.DesignerControl;
            // Passes the designer, the first edited object and the values 0 and true as the
            // navigation parameter array, so objs needs at least one element here.
            designerControl.Navigate(typeof(ElledorPageSetupPage), new object[] { designerControl, this.objs[0], 0, true });
        }

        #endregion

		#region Constructor
        public ElledorPageSetupProperty(IElledorPropertyGrid propertyGrid, object[] objs)
			: base(propertyGrid, objs, "Watermark")
		{
			var grid = CreateGrid(ElledorLocalization.Get("Toolbars", "ToolbarPageSetup"));

			#region Create a button
			this.editorButton = new ElledorEditorToggleButton()
			{
				Content = "[" + ElledorLocalization.Get("QueryBuilder", "Edit") + "]"
			};

            this.editorButton.SetValue(Grid.ColumnProperty, 1);
			this.editorButton.Checked += this.EditorButtonChecked;
			grid.Children.Add(this.editorButton);
			#endregion
		}
		#endregion
    }
}
